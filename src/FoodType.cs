/*
 * Dishes a feeding scene can serve; Null means no dish drawn.
 */
namespace Main.JOJO.Scenes
{
    public enum FoodType
    {
        Null,
        鸡蛋羹,
        米糊,
        果汁,
        水果沙拉
    }
}
