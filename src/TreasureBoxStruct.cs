/*
 * Holds one treasure box grade, which is TreasureBoxGrade.NULL when no argument is given.
 */
using UnityEngine;

public class TreasureBoxStruct
{
    public TreasureBoxGrade grade;

    public TreasureBoxStruct( TreasureBoxGrade _grade = TreasureBoxGrade.NULL)
    {
        grade = _grade;
    }
}
