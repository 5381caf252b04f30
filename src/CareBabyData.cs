using System.Collections.Generic;

namespace Main.JOJO.Scenes
{
    /// <summary>
    /// 存档数据
    /// </summary>
    public class CareBabyData
    {
        public int SceneChangeIndex { get; set; }
        public int StartVoiceContentIndex { get; set; }
        public List<FoodType> StaticFoodTypes1 { get; set; } = new List<FoodType>();
        public List<FoodType> StaticFoodTypes2 { get; set; } = new List<FoodType>();
        public List<ToyType> StaticToyTypes { get; set; } = new List<ToyType>();

        /// <summary>
        /// Moves on to the next of Global's three scene orders, and from the last back to the first.
        /// </summary>
        public void UpdateSceneChangeIndex()
        {
            SceneChangeIndex = (SceneChangeIndex + 1) % 3;
        }
    }
}
