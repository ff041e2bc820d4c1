/*
 * A SmallGameIndivid subclass that adds no members of its own.
 */
using UnityEngine;

public class IndividTrial : SmallGameIndivid
{
    //试车界面...
}
