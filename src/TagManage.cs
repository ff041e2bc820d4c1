/*
 * Keeps tag names in static strings so every tag check shares one spelling.
 */
using UnityEngine;

public static class TagManage {

    //Camera
    public static string MainCamera = "MainCamera";

    //Other
	public static string CrossingDetect = "CrossingDetect";
    public static string Box = "Box";
    public static string Tree = "Tree";
}
