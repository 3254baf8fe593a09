using System;
using System.Collections.Generic;
using UnityEngine;

namespace Host
{
    /// <summary>
    /// Example of the StarsEngine scheduler: opens StarsEngineManager in a scene, drives methods at
    /// several priorities on the update engine and on the fixed-step engines, sleeps, wakes and
    /// removes one, and prints per frame what ran, in order. Fixed-step engines run before the
    /// update engine in a frame, and not at all while Time.timeScale is 0.
    /// </summary>
    public static class StarsEngineExample
    {
        public static void Run()
        {
            Scenes.Start(Scenes.DefaultDataPath(), null, null);
            StarsEngineManager.Open();
            List<string> ran = new List<string>();
            RevolveDelegate Say(string what)
            {
                return () => ran.Add(what);
            }

            RevolveDelegate input = Say("update:input@10");
            RevolveDelegate move = Say("update:move@100");
            RevolveDelegate ui = Say("update:ui@200");
            StarsEngineManager.updateEngine.DriveMethod(ui, 200);
            StarsEngineManager.updateEngine.DriveMethod(input, 10);
            StarsEngineManager.updateEngine.DriveMethod(move, 100);
            StarsEngineManager.checkEngine.DriveMethod(Say("check:hits@0"), 0);
            StarsEngineManager.animationEngine.DriveMethod(Say("animation:pose@5"), 5);
            StarsEngineManager.animationEngine.DriveMethod(Say("animation:blend@1"), 1);
            StarsEngineManager.globalEngine.DriveMethod(Say("global:physics@0"), 0);

            Console.WriteLine("engine:method@priority; fixed-step engines (FixedUpdate) global 0, animation 100, check 500; then update (Update)");
            Frame(ran, "all driven");
            StarsEngineManager.updateEngine.MethodSleep(move);
            Frame(ran, "move asleep");
            StarsEngineManager.updateEngine.MethodWakeUp(move);
            Frame(ran, "move woken");
            StarsEngineManager.updateEngine.RemoveDriveMethod(ui);
            Frame(ran, "ui removed");
            Time.timeScale = 0f;
            Frame(ran, "timeScale 0");
            Time.timeScale = 1f;
            Frame(ran, "timeScale 1");
            StarsEngineManager.Close();
        }

        private static void Frame(List<string> ran, string note)
        {
            ran.Clear();
            EngineLoop.Frame();
            Console.WriteLine("frame " + Time.frameCount + " (" + note + "): " + string.Join(", ", ran));
        }
    }
}
