/*
 * Checks that LEventDataResolver turns a protobuf-serialized LActionDataRoot back into actions
 * whose EventList merges the separate per-kind event lists (destroy, buff, teleport, camera,
 * summon, camp) into one timeline. Each action's events come back sorted by index ascending, so
 * the index of -1 leads and different kinds interleave, while the actions keep their stored order.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ActionData;
using ProtoBuf;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Being in the Serial collection, xUnit runs this class one at a time with the other classes
    /// placed there.
    /// </summary>
    [Collection("Serial")]
    public class ActionDataTests
    {
        private static LTimeEventProType At(int index)
        {
            return new LTimeEventProType { index = index };
        }

        [Fact]
        public void ResolverOrdersEachActionsEventsByIndexAcrossKinds()
        {
            LActionDataRoot root = new LActionDataRoot();
            OneActionData attack = new OneActionData { actionName = "attack", ActionData = new LActionBaseInfo() };
            attack.DestroyMe.Add(new LDestroyMe { eventType = At(9) });
            attack.AddBuff.Add(new LAddBuff { buffId = 3, eventType = At(2) });
            attack.Teleport.Add(new LTeleport { eventType = At(5) });
            // A second teleport, added after the one at 5, must still come first because its index
            // is -1.
            attack.Teleport.Add(new LTeleport { eventType = At(-1) });
            attack.ShakeCamera.Add(new LShakeCamera { eventType = At(7) });
            OneActionData jump = new OneActionData { actionName = "jump", ActionData = new LActionBaseInfo() };
            jump.SummonCharacter.Add(new LSummonCharacter { eventType = At(30) });
            jump.ChangeCamp.Add(new LChangeCamp { eventType = At(10) });
            jump.ResetCamera.Add(new LResetCamera { eventType = At(1) });
            root.oneActionDataList.Add(attack);
            root.oneActionDataList.Add(jump);
            MemoryStream stream = new MemoryStream();
            Serializer.Serialize(stream, root);

            LActionDataRoot back = LEventDataResolver.ResolverEventData(stream);

            Assert.Equal(new[] { "attack", "jump" }, back.oneActionDataList.Select(a => a.actionName));
            Assert.Equal(
                new[] { "LTeleport -1", "LAddBuff 2", "LTeleport 5", "LShakeCamera 7", "LDestroyMe 9" },
                Timeline(back.oneActionDataList[0]));
            Assert.Equal(
                new[] { "LResetCamera 1", "LChangeCamp 10", "LSummonCharacter 30" },
                Timeline(back.oneActionDataList[1]));
        }

        /// <summary>
        /// Each entry reads as its event's type name and index, for example "LTeleport -1".
        /// </summary>
        private static IEnumerable<string> Timeline(OneActionData action)
        {
            return action.EventList.Select(e => e.eventData.GetType().Name + " " + e.type.index).ToList();
        }
    }
}
