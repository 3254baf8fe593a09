/*
 * Loads the shipped data through the resource, config and level-data managers. It then checks that
 * the start level is level 0 at difficulty 0, and that the levels drawn for numbers 2 to 10 each
 * have lines and follow a fixed sequence of difficulties.
 */
using System.Collections.Generic;
using GameSkyLibrary;
using UnityEngine;
using Xunit;

namespace Tests
{
    [Collection("Serial")]
    public class DataTests
    {
        [Fact]
        public void ShippedDataLoadsAndDrawsLevelsThroughOneRepeatOfTheSchedule()
        {
            Host.Scenes.Start(Host.Scenes.DefaultDataPath(), null, null);
            GameObject canvas = new GameObject("Canvas");
            new GameObject("Scene").transform.SetParent(canvas.transform);

            Singleton<ResourceLibrary.ResourceManager>.Instance.Init();
            GameConfigData.ConfigData.Init();
            Singleton<SkyDataManager>.Instance.Init();
            Singleton<SkyDataManager>.Instance.UnInit();

            proto_sg.PLevel_One start = Singleton<SkyDataManager>.Instance.GetStartLevel();
            Assert.Equal(0, start.ID);
            Assert.Equal(0, start.difficulty);

            List<int> drawn = new List<int>();
            for (int number = 2; number <= 10; number++)
            {
                proto_sg.PLevel_One level = Singleton<SkyDataManager>.Instance.GetRandomLevel(number);
                Assert.NotEmpty(level.line_all);
                drawn.Add(level.difficulty);
            }
            // The difficulty drawn for each number from 2 to 10, in order. The exact order is
            // expected, not only the range of values.
            Assert.Equal(new[] { 1, 2, 2, 3, 2, 1, 3, 2, 1 }, drawn);
        }
    }
}
