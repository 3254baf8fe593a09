/*
 * Loads action data from a protobuf stream and rebuilds, for every action, one combined event list
 * out of its many per-kind event lists. ResolverEventData rewinds the stream, deserializes an
 * LActionDataRoot with protobuf-net, hands it to ChangeEventData and closes the stream before
 * returning the root. ChangeEventData walks the root's oneActionDataList and calls CopyEventToList
 * on each entry. CopyEventToList empties that entry's EventList, wraps every item of 58 typed
 * lists in a new LEventData tagged with the item's eventType, and then sorts the result by
 * type.index. The combined list is therefore derived state: it is rebuilt from the typed lists on
 * each call, and anything added to EventList directly is discarded the next time the rebuild runs.
 */
using System;
using System.IO;
using ActionData;

namespace ActionData
{
    /// <summary>
    /// Holds only static members and keeps no fields, so it needs no instance and separate calls
    /// share nothing but the objects passed in.
    /// </summary>
    public class LEventDataResolver
    {
        /// <summary>
        /// Rewinds, deserializes and post-processes in that order, returning the root with every
        /// action's EventList already filled and sorted. The Position assignment requires a
        /// seekable stream; on one that cannot seek, .NET throws NotSupportedException before
        /// anything is read. The stream is closed here on success, so the caller must not read from
        /// it afterwards. An exception from deserialization or from ChangeEventData leaves this
        /// method before Close runs, so in that case the stream stays open for the caller to
        /// dispose.
        /// </summary>
        public static LActionDataRoot ResolverEventData(Stream dataStream)
        {
            // Deserialization reads from the current position, so rewinding lets a stream that was
            // just written or partly read be parsed from its first byte instead of from wherever
            // it was left.
            dataStream.Position = 0;
            // Whatever EventList holds after this call is replaced by the next step, since
            // CopyEventToList clears it before refilling.
            LActionDataRoot actionData = ProtoBuf.Serializer.Deserialize<LActionDataRoot>(dataStream);
            // Must run before the root is returned: callers receive EventList already built, and
            // skipping this call would hand them whatever EventList held straight after
            // deserialization.
            ChangeEventData(actionData);

            // Closing comes after processing, which only works on the in-memory objects; the
            // stream is no longer read once Deserialize returns.
            dataStream.Close();
            return actionData;
        }
        /// <summary>
        /// 数据清洗，恢复原来的结构。
        /// </summary>
        public static void ChangeEventData(LActionDataRoot data)
        {
            // Takes the number of actions once before looping; CopyEventToList neither adds nor
            // removes actions, so the captured count stays valid. A null data or null
            // oneActionDataList throws NullReferenceException at this Count read, and an empty
            // list leaves the root unchanged.
            int count = data.oneActionDataList.Count;
            OneActionData actionData;
            for (int i = 0; i < count; i++)
            {
                // Changes land in the EventList that the root's entry refers to, so nothing needs
                // to be written back into oneActionDataList.
                actionData = data.oneActionDataList[i];
                // Each action is rebuilt independently; one action's events never enter another
                // action's EventList.
                CopyEventToList(actionData);
            }
           
        }
        /// <summary>
        /// Rebuilds EventList from the typed lists: each item becomes one LEventData whose
        /// eventData is the item and whose type is the item's eventType, appended category by
        /// category in the fixed order below before one final sort. For example, an action with two
        /// Jump items and one AddBuff item ends with three entries. Every typed list must be
        /// non-null, since each block reads its Count, and each item's eventType must be non-null
        /// for the sort to read its index.
        /// </summary>
        public static void CopyEventToList(OneActionData actionData)
        {
            // Clearing first makes the method repeatable: calling it twice on the same action
            // yields the same list instead of doubling every event. Without it, entries from
            // deserialization or an earlier rebuild would remain and be sorted in with the new
            // ones.
            actionData.EventList.Clear();
            // One index and one eventData variable serve all blocks; each loop resets index to
            // zero and each item gets a fresh LEventData, so no block reads state left by the one
            // before.
            int index = 0;
            LEventData eventData  = null;
            // Each block has the same shape: the Count check skips a category with no items, and
            // for a non-empty one every item is wrapped and appended in its list order. A null
            // list throws NullReferenceException here rather than being treated as empty.
            if (actionData.ModifyCharacterView.Count > 0)
            {
                for ( index = 0; index < actionData.ModifyCharacterView.Count; index++)
                {
                    // A new wrapper per item is needed: reusing one instance would make every
                    // appended entry the same object, and the last assignment would overwrite all
                    // earlier ones.
                    eventData = new LEventData();
                    // The wrapper refers to the item through eventData, so when the item is a
                    // class instance the combined list and the typed list point at the same event.
                    eventData.eventData = actionData.ModifyCharacterView[index];
                    // type is taken from the item's own eventType, and the final sort reads
                    // type.index, so this field decides where the entry ends up.
                    eventData.type = actionData.ModifyCharacterView[index].eventType;
                    // Appended in category order; at this point ModifyCharacterView items sit
                    // first, but the later sort can move them.
                    actionData.EventList.Add(eventData);
                }
            }
            // Same shape as the block above, for SwitchModel; every category after it repeats this
            // pattern with a different list, and a block's position only affects the order entries
            // have before sorting.
            if (actionData.SwitchModel.Count > 0)
            {
                for (index = 0; index < actionData.SwitchModel.Count; index++)
                {
                    eventData = new LEventData();
                    eventData.eventData = actionData.SwitchModel[index];
                    eventData.type = actionData.SwitchModel[index].eventType;
                    actionData.EventList.Add(eventData);
                }
            }
            if (actionData.AddSceneEffect.Count > 0)
            {
                for (index = 0; index < actionData.AddSceneEffect.Count; index++)
                {
                    eventData = new LEventData();
                    eventData.eventData = actionData.AddSceneEffect[index];
                    eventData.type = actionData.AddSceneEffect[index].eventType;
                    actionData.EventList.Add(eventData);
                }
            }
            if (actionData.ShakeCamera.Count > 0)
            {
                for (index = 0; index < actionData.ShakeCamera.Count; index++)
                {
                    eventData = new LEventData();
                    eventData.eventData = actionData.ShakeCamera[index];
                    eventData.type = actionData.ShakeCamera[index].eventType;
                    actionData.EventList.Add(eventData);
                }
            }
            if (actionData.ChangeBodyDirection.Count > 0)
            {
                for (index = 0; index < actionData.ChangeBodyDirection.Count; index++)
                {
                    eventData = new LEventData();
                    eventData.eventData = actionData.ChangeBodyDirection[index];
                    eventData.type = actionData.ChangeBodyDirection[index].eventType;
                    actionData.EventList.Add(eventData);
                }
            }
            if (actionData.PlaySelfAnimation.Count > 0)
            {
                for (index = 0; index < actionData.PlaySelfAnimation.Count; index++)
                {
                    eventData = new LEventData();
                    eventData.eventData = actionData.PlaySelfAnimation[index];
                    eventData.type = actionData.PlaySelfAnimation[index].eventType;
                    actionData.EventList.Add(eventData);
                }
            }
            if (actionData.ToAction.Count > 0)
            {
                for (index = 0; index < actionData.ToAction.Count; index++)
                {
                    eventData = new LEventData();
                    eventData.eventData = actionData.ToAction[index];
                    eventData.type = actionData.ToAction[index].eventType;
                    actionData.EventList.Add(eventData);
                }
            }
            // StopAutoMove, ChangeAutoMoveSpeed, AutoMoveDuration and AutoMove are four distinct
            // lists handled by four blocks in turn; items keep their order within each list until
            // the sort.
            if (actionData.StopAutoMove.Count > 0)
            {
                for (index = 0; index < actionData.StopAutoMove.Count; index++)
                {
                    eventData = new LEventData();
                    eventData.eventData = actionData.StopAutoMove[index];
                    eventData.type = actionData.StopAutoMove[index].eventType;
                    actionData.EventList.Add(eventData);
                }
            }
            if (actionData.ChangeAutoMoveSpeed.Count > 0)
            {
                for (index = 0; index < actionData.ChangeAutoMoveSpeed.Count; index++)
                {
                    eventData = new LEventData();
                    eventData.eventData = actionData.ChangeAutoMoveSpeed[index];
                    eventData.type = actionData.ChangeAutoMoveSpeed[index].eventType;
                    actionData.EventList.Add(eventData);
                }
            }
            if (actionData.AutoMoveDuration.Count > 0)
            {
                for (index = 0; index < actionData.AutoMoveDuration.Count; index++)
                {
                    eventData = new LEventData();
                    eventData.eventData = actionData.AutoMoveDuration[index];
                    eventData.type = actionData.AutoMoveDuration[index].eventType;
                    actionData.EventList.Add(eventData);
                }
            }
            if (actionData.AutoMove.Count > 0)
            {
                for (index = 0; index < actionData.AutoMove.Count; index++)
                {
                    eventData = new LEventData();
                    eventData.eventData = actionData.AutoMove[index];
                    eventData.type = actionData.AutoMove[index].eventType;
                    actionData.EventList.Add(eventData);
                }
            }
            if (actionData.ChangeDirectionByKeyState.Count > 0)
            {
                for (index = 0; index < actionData.ChangeDirectionByKeyState.Count; index++)
                {
                    eventData = new LEventData();
                    eventData.eventData = actionData.ChangeDirectionByKeyState[index];
                    eventData.type = actionData.ChangeDirectionByKeyState[index].eventType;
                    actionData.EventList.Add(eventData);
                }
            }
            if (actionData.ChangeDirection.Count > 0)
            {
                for (index = 0; index < actionData.ChangeDirection.Count; index++)
                {
                    eventData = new LEventData();
                    eventData.eventData = actionData.ChangeDirection[index];
                    eventData.type = actionData.ChangeDirection[index].eventType;
                    actionData.EventList.Add(eventData);
                }
            }
            if (actionData.AddCancelPoint.Count > 0)
            {
                for (index = 0; index < actionData.AddCancelPoint.Count; index++)
                {
                    eventData = new LEventData();
                    eventData.eventData = actionData.AddCancelPoint[index];
                    eventData.type = actionData.AddCancelPoint[index].eventType;
                    actionData.EventList.Add(eventData);
                }
            }
            // MoveByKeyState and MoveByKeyStateDuration are separate lists with separate blocks,
            // so the same item placed in both would get two wrappers and appear twice in
            // EventList.
            if (actionData.MoveByKeyState.Count > 0)
            {
                for (index = 0; index < actionData.MoveByKeyState.Count; index++)
                {
                    eventData = new LEventData();
                    eventData.eventData = actionData.MoveByKeyState[index];
                    eventData.type = actionData.MoveByKeyState[index].eventType;
                    actionData.EventList.Add(eventData);
                }
            }
            if (actionData.MoveByKeyStateDuration.Count > 0)
            {
                for (index = 0; index < actionData.MoveByKeyStateDuration.Count; index++)
                {
                    eventData = new LEventData();
                    eventData.eventData = actionData.MoveByKeyStateDuration[index];
                    eventData.type = actionData.MoveByKeyStateDuration[index].eventType;
                    actionData.EventList.Add(eventData);
                }
            }
            if (actionData.StopMoveByKey.Count > 0)
            {
                for (index = 0; index < actionData.StopMoveByKey.Count; index++)
                {
                    eventData = new LEventData();
                    eventData.eventData = actionData.StopMoveByKey[index];
                    eventData.type = actionData.StopMoveByKey[index].eventType;
                    actionData.EventList.Add(eventData);
                }
            }
            // Jump is the eighteenth category appended; two Jump items produce two entries here in
            // their list order, each tagged with its own eventType, so items of one list can still
            // land apart after the sort if their eventType indexes differ.
            if (actionData.Jump.Count > 0)
            {
                for (index = 0; index < actionData.Jump.Count; index++)
                {
                    eventData = new LEventData();
                    eventData.eventData = actionData.Jump[index];
                    eventData.type = actionData.Jump[index].eventType;
                    actionData.EventList.Add(eventData);
                }
            }
            if (actionData.CrossPlatform.Count > 0)
            {
                for (index = 0; index < actionData.CrossPlatform.Count; index++)
                {
                    eventData = new LEventData();
                    eventData.eventData = actionData.CrossPlatform[index];
                    eventData.type = actionData.CrossPlatform[index].eventType;
                    actionData.EventList.Add(eventData);
                }
            }
            if (actionData.AddEffect.Count > 0)
            {
                for (index = 0; index < actionData.AddEffect.Count; index++)
                {
                    eventData = new LEventData();
                    eventData.eventData = actionData.AddEffect[index];
                    eventData.type = actionData.AddEffect[index].eventType;
                    actionData.EventList.Add(eventData);
                }
            }
            if (actionData.AddProjectile.Count > 0)
            {
                for (index = 0; index < actionData.AddProjectile.Count; index++)
                {
                    eventData = new LEventData();
                    eventData.eventData = actionData.AddProjectile[index];
                    eventData.type = actionData.AddProjectile[index].eventType;
                    actionData.EventList.Add(eventData);
                }
            }
            if (actionData.AddCustomProjectile.Count > 0)
            {
                for (index = 0; index < actionData.AddCustomProjectile.Count; index++)
                {
                    eventData = new LEventData();
                    eventData.eventData = actionData.AddCustomProjectile[index];
                    eventData.type = actionData.AddCustomProjectile[index].eventType;
                    actionData.EventList.Add(eventData);
                }
            }
            if (actionData.ModifyProjectile.Count > 0)
            {
                for (index = 0; index < actionData.ModifyProjectile.Count; index++)
                {
                    eventData = new LEventData();
                    eventData.eventData = actionData.ModifyProjectile[index];
                    eventData.type = actionData.ModifyProjectile[index].eventType;
                    actionData.EventList.Add(eventData);
                }
            }
            // A run of camera-named lists follows from here, but the sort ignores that grouping:
            // only type.index decides their final places.
            if (actionData.ModifyCamera.Count > 0)
            {
                for (index = 0; index < actionData.ModifyCamera.Count; index++)
                {
                    eventData = new LEventData();
                    eventData.eventData = actionData.ModifyCamera[index];
                    eventData.type = actionData.ModifyCamera[index].eventType;
                    actionData.EventList.Add(eventData);
                }
            }
            if (actionData.CameraMove.Count > 0)
            {
                for (index = 0; index < actionData.CameraMove.Count; index++)
                {
                    eventData = new LEventData();
                    eventData.eventData = actionData.CameraMove[index];
                    eventData.type = actionData.CameraMove[index].eventType;
                    actionData.EventList.Add(eventData);
                }
            }
            if (actionData.CameraBackToMyPlayer.Count > 0)
            {
                for (index = 0; index < actionData.CameraBackToMyPlayer.Count; index++)
                {
                    eventData = new LEventData();
                    eventData.eventData = actionData.CameraBackToMyPlayer[index];
                    eventData.type = actionData.CameraBackToMyPlayer[index].eventType;
                    actionData.EventList.Add(eventData);
                }
            }
            if (actionData.CameraBackToCharacter.Count > 0)
            {
                for (index = 0; index < actionData.CameraBackToCharacter.Count; index++)
                {
                    eventData = new LEventData();
                    eventData.eventData = actionData.CameraBackToCharacter[index];
                    eventData.type = actionData.CameraBackToCharacter[index].eventType;
                    actionData.EventList.Add(eventData);
                }
            }
            if (actionData.MoveToNearTarget.Count > 0)
            {
                for (index = 0; index < actionData.MoveToNearTarget.Count; index++)
                {
                    eventData = new LEventData();
                    eventData.eventData = actionData.MoveToNearTarget[index];
                    eventData.type = actionData.MoveToNearTarget[index].eventType;
                    actionData.EventList.Add(eventData);
                }
            }
            if (actionData.FaceToNearTarget.Count > 0)
            {
                for (index = 0; index < actionData.FaceToNearTarget.Count; index++)
                {
                    eventData = new LEventData();
                    eventData.eventData = actionData.FaceToNearTarget[index];
                    eventData.type = actionData.FaceToNearTarget[index].eventType;
                    actionData.EventList.Add(eventData);
                }
            }
            if (actionData.ChangeGravity.Count > 0)
            {
                for (index = 0; index < actionData.ChangeGravity.Count; index++)
                {
                    eventData = new LEventData();
                    eventData.eventData = actionData.ChangeGravity[index];
                    eventData.type = actionData.ChangeGravity[index].eventType;
                    actionData.EventList.Add(eventData);
                }
            }
            // AddSoundEvent and AddRandomSoundEvent each get their own block; an item held in only
            // one of them appears once in EventList.
            if (actionData.AddSoundEvent.Count > 0)
            {
                for (index = 0; index < actionData.AddSoundEvent.Count; index++)
                {
                    eventData = new LEventData();
                    eventData.eventData = actionData.AddSoundEvent[index];
                    eventData.type = actionData.AddSoundEvent[index].eventType;
                    actionData.EventList.Add(eventData);
                }
            }
            if (actionData.AddRandomSoundEvent.Count > 0)
            {
                for (index = 0; index < actionData.AddRandomSoundEvent.Count; index++)
                {
                    eventData = new LEventData();
                    eventData.eventData = actionData.AddRandomSoundEvent[index];
                    eventData.type = actionData.AddRandomSoundEvent[index].eventType;
                    actionData.EventList.Add(eventData);
                }
            }
            if (actionData.AddShock.Count > 0)
            {
                for (index = 0; index < actionData.AddShock.Count; index++)
                {
                    eventData = new LEventData();
                    eventData.eventData = actionData.AddShock[index];
                    eventData.type = actionData.AddShock[index].eventType;
                    actionData.EventList.Add(eventData);
                }
            }
            if (actionData.AddComboRespond.Count > 0)
            {
                for (index = 0; index < actionData.AddComboRespond.Count; index++)
                {
                    eventData = new LEventData();
                    eventData.eventData = actionData.AddComboRespond[index];
                    eventData.type = actionData.AddComboRespond[index].eventType;
                    actionData.EventList.Add(eventData);
                }
            }
            if (actionData.Teleport.Count > 0)
            {
                for (index = 0; index < actionData.Teleport.Count; index++)
                {
                    eventData = new LEventData();
                    eventData.eventData = actionData.Teleport[index];
                    eventData.type = actionData.Teleport[index].eventType;
                    actionData.EventList.Add(eventData);
                }
            }
            if (actionData.SummonCharacter.Count > 0)
            {
                for (index = 0; index < actionData.SummonCharacter.Count; index++)
                {
                    eventData = new LEventData();
                    eventData.eventData = actionData.SummonCharacter[index];
                    eventData.type = actionData.SummonCharacter[index].eventType;
                    actionData.EventList.Add(eventData);
                }
            }
            // DestroyMe and the later DestroyTarget are unrelated blocks in this method; each
            // copies only its own list.
            if (actionData.DestroyMe.Count > 0)
            {
                for (index = 0; index < actionData.DestroyMe.Count; index++)
                {
                    eventData = new LEventData();
                    eventData.eventData = actionData.DestroyMe[index];
                    eventData.type = actionData.DestroyMe[index].eventType;
                    actionData.EventList.Add(eventData);
                }
            }
            if (actionData.AddBuff.Count > 0)
            {
                for (index = 0; index < actionData.AddBuff.Count; index++)
                {
                    eventData = new LEventData();
                    eventData.eventData = actionData.AddBuff[index];
                    eventData.type = actionData.AddBuff[index].eventType;
                    actionData.EventList.Add(eventData);
                }
            }
            if (actionData.ChangeCamp.Count > 0)
            {
                for (index = 0; index < actionData.ChangeCamp.Count; index++)
                {
                    eventData = new LEventData();
                    eventData.eventData = actionData.ChangeCamp[index];
                    eventData.type = actionData.ChangeCamp[index].eventType;
                    actionData.EventList.Add(eventData);
                }
            }
            if (actionData.AddSkillCollider.Count > 0)
            {
                for (index = 0; index < actionData.AddSkillCollider.Count; index++)
                {
                    eventData = new LEventData();
                    eventData.eventData = actionData.AddSkillCollider[index];
                    eventData.type = actionData.AddSkillCollider[index].eventType;
                    actionData.EventList.Add(eventData);
                }
            }
            if (actionData.ResetCamera.Count > 0)
            {
                for (index = 0; index < actionData.ResetCamera.Count; index++)
                {
                    eventData = new LEventData();
                    eventData.eventData = actionData.ResetCamera[index];
                    eventData.type = actionData.ResetCamera[index].eventType;
                    actionData.EventList.Add(eventData);
                }
            }
            if (actionData.Transfiguration.Count > 0)
            {
                for (index = 0; index < actionData.Transfiguration.Count; index++)
                {
                    eventData = new LEventData();
                    eventData.eventData = actionData.Transfiguration[index];
                    eventData.type = actionData.Transfiguration[index].eventType;
                    actionData.EventList.Add(eventData);
                }
            }
            if (actionData.ChangeBehaviorType.Count > 0)
            {
                for (index = 0; index < actionData.ChangeBehaviorType.Count; index++)
                {
                    eventData = new LEventData();
                    eventData.eventData = actionData.ChangeBehaviorType[index];
                    eventData.type = actionData.ChangeBehaviorType[index].eventType;
                    actionData.EventList.Add(eventData);
                }
            }
            if (actionData.JumpToTarget.Count > 0)
            {
                for (index = 0; index < actionData.JumpToTarget.Count; index++)
                {
                    eventData = new LEventData();
                    eventData.eventData = actionData.JumpToTarget[index];
                    eventData.type = actionData.JumpToTarget[index].eventType;
                    actionData.EventList.Add(eventData);
                }
            }
            if (actionData.MarkTarget.Count > 0)
            {
                for (index = 0; index < actionData.MarkTarget.Count; index++)
                {
                    eventData = new LEventData();
                    eventData.eventData = actionData.MarkTarget[index];
                    eventData.type = actionData.MarkTarget[index].eventType;
                    actionData.EventList.Add(eventData);
                }
            }
            if (actionData.ResetActionState.Count > 0)
            {
                for (index = 0; index < actionData.ResetActionState.Count; index++)
                {
                    eventData = new LEventData();
                    eventData.eventData = actionData.ResetActionState[index];
                    eventData.type = actionData.ResetActionState[index].eventType;
                    actionData.EventList.Add(eventData);
                }
            }
            if (actionData.Invincible.Count > 0)
            {
                for (index = 0; index < actionData.Invincible.Count; index++)
                {
                    eventData = new LEventData();
                    eventData.eventData = actionData.Invincible[index];
                    eventData.type = actionData.Invincible[index].eventType;
                    actionData.EventList.Add(eventData);
                }
            }
            if (actionData.ClearComboCatch.Count > 0)
            {
                for (index = 0; index < actionData.ClearComboCatch.Count; index++)
                {
                    eventData = new LEventData();
                    eventData.eventData = actionData.ClearComboCatch[index];
                    eventData.type = actionData.ClearComboCatch[index].eventType;
                    actionData.EventList.Add(eventData);
                }
            }
            if (actionData.AddForceField.Count > 0)
            {
                for (index = 0; index < actionData.AddForceField.Count; index++)
                {
                    eventData = new LEventData();
                    eventData.eventData = actionData.AddForceField[index];
                    eventData.type = actionData.AddForceField[index].eventType;
                    actionData.EventList.Add(eventData);
                }
            }
            if (actionData.ChangeAnimationSpeed.Count > 0)
            {
                for (index = 0; index < actionData.ChangeAnimationSpeed.Count; index++)
                {
                    eventData = new LEventData();
                    eventData.eventData = actionData.ChangeAnimationSpeed[index];
                    eventData.type = actionData.ChangeAnimationSpeed[index].eventType;
                    actionData.EventList.Add(eventData);
                }
            }
            // RandomToAction and ToAction are separate lists with separate blocks; each
            // contributes its own entries, and they meet again only in the sorted EventList.
            if (actionData.RandomToAction.Count > 0)
            {
                for (index = 0; index < actionData.RandomToAction.Count; index++)
                {
                    eventData = new LEventData();
                    eventData.eventData = actionData.RandomToAction[index];
                    eventData.type = actionData.RandomToAction[index].eventType;
                    actionData.EventList.Add(eventData);
                }
            }
            if (actionData.ChangeStance.Count > 0)
            {
                for (index = 0; index < actionData.ChangeStance.Count; index++)
                {
                    eventData = new LEventData();
                    eventData.eventData = actionData.ChangeStance[index];
                    eventData.type = actionData.ChangeStance[index].eventType;
                    actionData.EventList.Add(eventData);
                }
            }
            // Blocks run in sequence with no early exit, so every category is checked on each call
            // even when most lists are empty; an action with no items at all ends with an empty
            // EventList after the sort.
            if (actionData.CheckKeyState.Count > 0)
            {
                for (index = 0; index < actionData.CheckKeyState.Count; index++)
                {
                    eventData = new LEventData();
                    eventData.eventData = actionData.CheckKeyState[index];
                    eventData.type = actionData.CheckKeyState[index].eventType;
                    actionData.EventList.Add(eventData);
                }
            }
            if (actionData.FindTarget.Count > 0)
            {
                for (index = 0; index < actionData.FindTarget.Count; index++)
                {
                    eventData = new LEventData();
                    eventData.eventData = actionData.FindTarget[index];
                    eventData.type = actionData.FindTarget[index].eventType;
                    actionData.EventList.Add(eventData);
                }
            }
            if (actionData.TargetOperation.Count > 0)
            {
                for (index = 0; index < actionData.TargetOperation.Count; index++)
                {
                    eventData = new LEventData();
                    eventData.eventData = actionData.TargetOperation[index];
                    eventData.type = actionData.TargetOperation[index].eventType;
                    actionData.EventList.Add(eventData);
                }
            }
            if (actionData.DestroyTarget.Count > 0)
            {
                for (index = 0; index < actionData.DestroyTarget.Count; index++)
                {
                    eventData = new LEventData();
                    eventData.eventData = actionData.DestroyTarget[index];
                    eventData.type = actionData.DestroyTarget[index].eventType;
                    actionData.EventList.Add(eventData);
                }
            }
            if (actionData.SetValue.Count > 0)
            {
                for (index = 0; index < actionData.SetValue.Count; index++)
                {
                    eventData = new LEventData();
                    eventData.eventData = actionData.SetValue[index];
                    eventData.type = actionData.SetValue[index].eventType;
                    actionData.EventList.Add(eventData);
                }
            }
            // Last of the 58 category blocks. A new event list added to OneActionData needs its
            // own block like this one before the sort; without one, its items never reach
            // EventList even though they deserialize.
            if (actionData.GenericSwitcher.Count > 0)
            {
                for (index = 0; index < actionData.GenericSwitcher.Count; index++)
                {
                    eventData = new LEventData();
                    eventData.eventData = actionData.GenericSwitcher[index];
                    eventData.type = actionData.GenericSwitcher[index].eventType;
                    actionData.EventList.Add(eventData);
                }
            }
            // Sorts the combined list ascending by type.index. Example: if AddEffect items were
            // appended with index 5 and a later Teleport item with index 2, the Teleport entry
            // moves ahead of them. The comparison returns 1 whenever x's index is at least y's and
            // -1 otherwise, never 0, so the relative order of entries sharing an index is left to
            // the sort routine rather than fixed by the append order above. An entry with a null
            // type throws here.
            actionData.EventList.Sort((LEventData x, LEventData y) => { if (x.type.index >= y.type.index) { return 1; } return -1; });
        }
    }
}
