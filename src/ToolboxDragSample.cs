/*
 * An empty SampleBase subclass that adds no members or behaviour of its own.
 */
using UnityEngine;

public class ToolboxDragSample : SampleBase
{
}
