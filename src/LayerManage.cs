/*
 * Caches layer indices by name when the class is first used. A name that is not defined in the
 * project gives -1. The fields are static and can be written.
 */
using UnityEngine;

public static class LayerManage {

    //隔音层的创建...
    public static int GUI = LayerMask.NameToLayer("GUI");

    //控制是否在地面上...
    public static int Ground = LayerMask.NameToLayer("Ground");

    //特殊的Layer
    public static int PlayerCar = LayerMask.NameToLayer("PlayerCar");
    public static int AICar = LayerMask.NameToLayer("AICar");
    public static int Wall = LayerMask.NameToLayer("Wall");
    public static int SmallObject = LayerMask.NameToLayer("SmallObject");
    public static int Box = LayerMask.NameToLayer("Box");
    public static int Tree = LayerMask.NameToLayer("Tree");
}
