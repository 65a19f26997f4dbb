/*
 * Declares enums for mouse input sources and adjustable target properties.
 */
using UnityEngine;


public enum MouseCodeEnum { None, ScrollWheel, X, Y };
public enum TargetEnum { Height, Distance, PanX, PanY, Pivot};
