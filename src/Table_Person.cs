/*
 * Static table over the shared Data_Person list, addressed by 1-based row numbers; query and
 * modify check bounds, while add and reduce change nothing and return false.
 */
using System.Collections.Generic;
using UnityEngine;

public static class Table_Person {

    public static List<Person> Data_Person;

    public static bool AddRow(int rowIndex, Person addPersonData) {
        return false;
    }

    public static bool ReduceRow(int rowIndex) {
        return false;
    }

    /// <summary>
    /// Row 1 maps to element 0; row 0, negatives or rows past Count give null, and Data_Person must
    /// be assigned first.
    /// </summary>
    public static Person QueryRow(int rowIndex) {
        if (rowIndex <= 0 || rowIndex > Data_Person.Count) {
            return null;
        }
        return Data_Person[rowIndex - 1];
    }

    public static List<Person> QueryRowAll() {
        return Data_Person;
    }

    public static bool ModifyRow(int rowIndex, Person modifyPersonData) {
        if (rowIndex <= 0 || rowIndex > Data_Person.Count) {
            return false;
        }
        Data_Person[rowIndex - 1] = modifyPersonData;
        return true;
    }

}
