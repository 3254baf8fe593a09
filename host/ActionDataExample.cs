using System;
using System.IO;
using ActionData;
using ProtoBuf;

namespace Host
{
    /// <summary>
    /// Example of the ActionData library: reads a binary LActionDataRoot file through
    /// LEventDataResolver and prints each action's merged timeline, lowest trigger index first.
    /// </summary>
    public static class ActionDataExample
    {
        /// <summary>
        /// Prints each action's name, then one line per EventList entry: its event kind and index.
        /// A file that cannot be read as action data is reported through Debug.LogError.
        /// </summary>
        public static void Run(string path)
        {
            LActionDataRoot root;
            try
            {
                using (FileStream stream = File.OpenRead(path))
                    root = LEventDataResolver.ResolverEventData(stream);
            }
            catch (Exception e)
            {
                UnityEngine.Debug.LogError("not valid action data: " + path + ": " + e.Message);
                return;
            }
            Console.WriteLine("actions: " + root.oneActionDataList.Count);
            foreach (OneActionData action in root.oneActionDataList)
            {
                Console.WriteLine(action.actionName);
                foreach (LEventData ev in action.EventList)
                    Console.WriteLine("  " + ev.eventData.GetType().Name + " " + (ev.type == null ? "(no index)" : ev.type.index.ToString()));
            }
        }

        /// <summary>
        /// Writes a small sample file for Run: two actions whose events of several kinds are
        /// stored per kind, with trigger indexes out of order.
        /// </summary>
        public static void MakeSample(string path)
        {
            LActionDataRoot root = new LActionDataRoot();
            OneActionData attack = new OneActionData { actionName = "attack", ActionData = new LActionBaseInfo() };
            attack.DestroyMe.Add(new LDestroyMe { eventType = At(9) });
            attack.AddBuff.Add(new LAddBuff { buffId = 3, eventType = At(2) });
            attack.Teleport.Add(new LTeleport { eventType = At(5) });
            attack.PlaySelfAnimation.Add(new LPlaySelfAnimation { eventType = At(0) });
            attack.AddSoundEvent.Add(new LAddSoundEvent { eventType = At(4) });
            OneActionData jump = new OneActionData { actionName = "jump", ActionData = new LActionBaseInfo() };
            jump.SummonCharacter.Add(new LSummonCharacter { eventType = At(30) });
            jump.ChangeCamp.Add(new LChangeCamp { eventType = At(10) });
            jump.ResetCamera.Add(new LResetCamera { eventType = At(1) });
            root.oneActionDataList.Add(attack);
            root.oneActionDataList.Add(jump);
            using (FileStream stream = File.Create(path))
                Serializer.Serialize(stream, root);
        }

        private static LTimeEventProType At(int index)
        {
            return new LTimeEventProType { index = index };
        }
    }
}
