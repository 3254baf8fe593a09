/*
 * Registers a factory for each prefab path the scripts load, so that loading a path builds a fresh
 * GameObject tree instead of reading an asset. Every node comes from Node, so each one carries a
 * RectTransform like a UI element. The factories add the components the scripts expect, wire the
 * fields that point at child nodes, and put colliders on the layers below. Register must run
 * before any script loads a prefab; Scenes.Start calls it on every fresh start, and the layer
 * constants it uses feed the collision matrix it sets.
 */
using System;
using System.Collections.Generic;
using GameSkyLibrary;
using UGUILibrary;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    /// <summary>
    /// The prefabs the scripts load by path, as the game's assets would hold them. Art is blank.
    /// </summary>
    public static class Prefabs
    {
        /// <summary>
        /// Physics layers for the colliders built below: the hero's body collider, its larger coin
        /// sensor, and merge points.
        /// </summary>
        public const int PlayerLayer = 10;
        public const int GoldLayer = 11;
        public const int MergeLayer = 12;

        /// <summary>
        /// Builds a GameObject with a RectTransform first and then the given components. For
        /// example, Node("X", p, typeof(Image)) makes an object with RectTransform and Image under
        /// p. Passing false to SetParent keeps the new node's local position instead of shifting it
        /// to hold a world position.
        /// </summary>
        public static GameObject Node(string name, Transform parent, params Type[] components)
        {
            Type[] all = new Type[components.Length + 1];
            all[0] = typeof(RectTransform);
            components.CopyTo(all, 1);
            GameObject go = new GameObject(name, all);
            go.transform.SetParent(parent, false);
            return go;
        }

        /// <summary>
        /// Adds a child holding a BoxCollider2D of the given size on the given layer. Only the
        /// hero's two colliders pass body as true and get a Rigidbody2D; obstacle and coin
        /// colliders have none.
        /// </summary>
        private static GameObject Box(string name, Transform parent, float width, float height, int layer, bool body)
        {
            GameObject go = Node(name, parent, typeof(BoxCollider2D));
            go.GetComponent<BoxCollider2D>().size = new Vector2(width, height);
            go.layer = layer;
            if (body)
            {
                go.AddComponent<Rigidbody2D>();
            }
            return go;
        }

        public static void Register()
        {
            // The project's layer matrix: a player's coin sensor only looks for coins.
            Physics2D.IgnoreLayerCollision(GoldLayer, MergeLayer);
            Resources.AddPrefab("GameSky/Scene/100010", Point);
            // One player prefab per hero model of the hero table (models 1 to 6).
            for (int model = 1; model <= 6; model++)
            {
                // The copy matters: a for loop shares one model variable across all its closures,
                // so without it every factory would read the final value 7 and build hero 7.
                int id = model;
                Resources.AddPrefab(SkyGlobal.PlayerPath + id, () => Player(id));
                Resources.AddPrefab("Animation/Player/suilie" + id, () => Node("suilie", null, typeof(ParticleSystem)));
            }
            Resources.AddPrefab("GameSky/Scene/100050", Obstacle);
            Resources.AddPrefab("GameSky/Scene/100020", Coin);
            Resources.AddPrefab("GameSky/Scene/100000", () => Node("100000", null, typeof(SkyZhuangShiItem), typeof(Image)));
            Resources.AddPrefab("GameSky/Scene/100030", MergePoint);
            // Each of these paths yields a plain named Image node, with no script attached.
            foreach (string marker in new[] { "300060", "300070", "300080", "100070", "100080", "100090", "300010", "300020", "300030", "300040", "300050" })
            {
                // Each closure keeps its own marker name, so the node built for a path is named
                // after that path.
                string name = marker;
                Resources.AddPrefab("GameSky/Scene/" + name, () => Node(name, null, typeof(Image)));
            }
            // Both cloud paths share one factory, so both build an identical node named "cloud".
            Resources.AddPrefab("GameSky/Scene/99001", Cloud);
            Resources.AddPrefab("GameSky/Scene/99002", Cloud);
            Resources.AddPrefab("GameSky/MainHeroItem", HeroItem);
            Resources.AddPrefab("GameSky/AudioSurce", () => Node("AudioSurce", null, typeof(AudioSource), typeof(AudioSurceScript)));
            Resources.AddPrefab("UGUI/Form/Tip/Form_Tip", Tip);
        }

        /// <summary>
        /// The scene point keeps references to two child images; the factory sets both so the
        /// script finds them already filled in.
        /// </summary>
        private static GameObject Point()
        {
            GameObject go = Node("100010", null, typeof(SkyElementPoint));
            SkyElementPoint point = go.GetComponent<SkyElementPoint>();
            point.image = Node("Image", go.transform, typeof(Image)).GetComponent<Image>();
            point.Knob = Node("Knob", go.transform, typeof(Image)).GetComponent<Image>();
            return go;
        }

        /// <summary>
        /// A hero: jump states PlayerID*1000 + 100 or 200 + dir last SkyGlobal.JumpTime; the z
        /// curve lifts the hero off its collider mid-jump.
        /// </summary>
        private static GameObject Player(int model)
        {
            // Nesting is Player > Position > Model > Rotation > Image. Both colliders hang under
            // Model, so they move with whatever the animator does to Model, while Trail sits on
            // the root.
            GameObject go = Node("Player" + model, null, typeof(SkyPlayer));
            GameObject position = Node("Position", go.transform);
            GameObject body = Node("Model", position.transform, typeof(UIAniamtorScript));
            GameObject rotation = Node("Rotation", body.transform);
            Image image = Node("Image", rotation.transform, typeof(Image)).GetComponent<Image>();
            Box("Collider", body.transform, 30f, 30f, PlayerLayer, true).AddComponent<SkyPlayerCollider>();
            Box("GoldCollider", body.transform, 40f, 40f, GoldLayer, true).AddComponent<SkyPlayerGoldCollider>();
            GameObject trail = Node("Trail", go.transform, typeof(ParticleSystem));

            UIAniamtorScript animator = body.GetComponent<UIAniamtorScript>();
            animator.heroRotation = rotation;
            animator.heroPosition = position;
            animator.animationCurveNames_y = new List<string>();
            animator.animationCurves_y = new List<AnimationCurve>();
            animator.animationCurveNames_z = new List<string>();
            animator.animationCurves_z = new List<AnimationCurve>();
            float t = SkyGlobal.JumpTime;
            // Adds ten states per hero: jump 100 or 200 times directions 1 to 5. The name and
            // curve lists are filled in step so that index i of each list describes the same
            // state.
            for (int jump = 100; jump <= 200; jump += 100)
            {
                for (int dir = 1; dir <= 5; dir++)
                {
                    // Example: model 2, jump 200, dir 3 gives state "2203".
                    string state = (model * 1000 + jump + dir).ToString();
                    animator.animationCurveNames_y.Add(state);
                    // The height rises to 20 at half of JumpTime and returns to 0 at JumpTime.
                    animator.animationCurves_y.Add(new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(t / 2f, 20f), new Keyframe(t, 0f)));
                    animator.animationCurveNames_z.Add(state);
                    // Keyframe times are in ascending order only when JumpTime is above 0.1,
                    // because the hold spans from 0.05 to JumpTime minus 0.05.
                    animator.animationCurves_z.Add(new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(0.05f, 1f), new Keyframe(t - 0.05f, 1f), new Keyframe(t, 0f)));
                }
            }

            SkyPlayer player = go.GetComponent<SkyPlayer>();
            player.uiAniamtorScript = animator;
            player.image = image;
            player.heroRotation = rotation;
            player.heroPosition = position;
            player.delayPlayParticle = trail.GetComponent<ParticleSystem>();
            // One entry per direction 1 to 5, stored at index dir - 1; every position offset is
            // zero.
            player.dirToPosition = new List<Vector3> { Vector3.zero, Vector3.zero, Vector3.zero, Vector3.zero, Vector3.zero };
            player.dirToRotation = new List<Vector3>();
            for (int dir = 1; dir <= 5; dir++)
            {
                // Reads AngleAll at indexes 1 to 5, so that array needs at least six entries. An
                // angle of 90 there would give a z rotation of -90.
                player.dirToRotation.Add(new Vector3(0f, 0f, SkyGlobal.AngleAll[dir] - 180f));
            }
            return go;
        }

        private static GameObject Obstacle()
        {
            GameObject go = Node("100050", null, typeof(SkyObstacle), typeof(Animator), typeof(UIAnimatorScript), typeof(Image));
            go.GetComponent<SkyObstacle>().image = go.GetComponent<Image>();
            Animator animator = go.GetComponent<Animator>();
            animator.AddState("100050", 1f, true);
            animator.AddState("100051", 0.5f, false);
            // The obstacle's collider is on layer 0 and has no Rigidbody2D.
            Box("Collider", go.transform, 60f, 30f, 0, false);
            return go;
        }

        private static GameObject Coin()
        {
            GameObject go = Node("100020", null, typeof(SkyGoldItem), typeof(Image));
            Box("Collider", go.transform, 20f, 20f, 0, false);
            return go;
        }

        private static GameObject MergePoint()
        {
            // Unlike the coin and the obstacle, the merge point's collider sits on its root, which
            // is the object placed on MergeLayer.
            GameObject go = Node("100030", null, typeof(SkyMergePointItem), typeof(Image), typeof(BoxCollider2D));
            go.GetComponent<BoxCollider2D>().size = new Vector2(40f, 40f);
            go.layer = MergeLayer;
            return go;
        }

        private static GameObject Cloud()
        {
            return Node("cloud", null, typeof(SkyCloudScript), typeof(Image));
        }

        private static GameObject HeroItem()
        {
            GameObject go = Node("MainHeroItem", null);
            Node("Image", go.transform, typeof(Image));
            return go;
        }

        private static GameObject Tip()
        {
            GameObject go = Node("Form_Tip", null, typeof(Animator), typeof(UIAnimationScript));
            go.GetComponent<Animator>().AddState("FadeIn", 0.5f, false);
            // Gives the Form_Tip > Panel > Text path for the tip's message.
            Node("Text", Node("Panel", go.transform).transform, typeof(Text));
            return go;
        }
    }
}
