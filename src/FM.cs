/*
 * Empty component with no fields or behaviour; attaching it adds nothing.
 */
using UnityEngine;

public class FM : MonoBehaviour
{
	
	
}
