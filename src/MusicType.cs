using UnityEngine;

/// <summary>
/// Two tracks numbered from 1, so zero is not a music kind.
/// </summary>
public enum MusicType
{
    MusicUI = 1, //UI界面背景音乐
    MusicScene = 2, //游戏待机背景音乐


}
