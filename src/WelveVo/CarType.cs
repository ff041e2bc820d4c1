/*
 * Car categories numbered from 1, so the zero default is none of them.
 */
using UnityEngine;

namespace WelveVo
{
    public enum CarType
    {
        Normal = 1,
        Offroad = 2,
        Sport = 3,
    }
}
