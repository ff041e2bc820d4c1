/*
 * Tree kinds, numbered from 0, so the default value is Tree_BJ.
 */
using UnityEngine;

public enum TreeType
{
    Tree_BJ = 0,
    Tree_HYP = 1,
    Tree_YZ = 2,

}
