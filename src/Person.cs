using UnityEngine;

/// <summary>
/// Table_Person 的行数据(模板表,暂无字段).
/// </summary>
public class Person
{
}
