/// <summary>
/// Five checkpoints with int values 0 to 4, in declaration order.
/// </summary>
internal enum CheckPoint:int
{
    CheckPoint1,
    CheckPoint2,
    CheckPoint3,
    CheckPoint4,
    CheckPoint5,
}
