using UnityEngine;

public enum SceneType
{
    /// <summary>
    /// City, Seaport and Mountain take 1 to 3, and Main follows as 4.
    /// </summary>
    City =  1,      //城市
    Seaport =  2,   //海港
    Mountain =  3,   //山区
    Main =  4,

}
