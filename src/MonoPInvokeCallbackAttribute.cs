/*
 * Marker attribute; its constructor takes a type and keeps nothing.
 */
using System;
 
 public sealed class MonoPInvokeCallbackAttribute : Attribute
 {
     // ReSharper disable once UnusedParameter.Local
     // ReSharper disable once EmptyConstructor
    public MonoPInvokeCallbackAttribute(System.Type type) {}
 }
