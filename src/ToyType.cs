/*
 * Toys the play scene can offer; Null stands before the three toys.
 */
namespace Main.JOJO.Scenes
{
    public enum ToyType
    {
        Null,
        火车,
        积木,
        风车
    }
}
