// Stand-in for the Ogre renderer's own log (the renderer is not available here): Ogre.log holds
// one line an object of what the program left in the scene, so that a person or a test can read
// what it did.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;

namespace OgreDotNet
{
    internal static class OgreLogWriter
    {
        internal static string F(float value)
        {
            return value.ToString("0.###", CultureInfo.InvariantCulture);
        }

        internal static string Quote(string text)
        {
            return "'" + text + "'";
        }

        private static string C(Color colour)
        {
            return String.Format("({0}, {1}, {2})", colour.R, colour.G, colour.B);
        }

        internal static void Write(Root root, string fileName)
        {
            List<string> lines = new List<string>();
            lines.Add("frames " + root.frames);
            foreach (SceneManager manager in root.sceneManagerList)
            {
                lines.Add(String.Format("scenemanager {0} ambient={1} fog={2} fogcolour={3} fogdensity={4} fogstart={5} fogend={6} skybox={7} skyboxmaterial={8} shadows={9}",
                    Quote(manager.name), C(manager.ambientLight), manager.fogMode, C(manager.fogColour), F(manager.fogDensity), F(manager.fogStart),
                    F(manager.fogEnd), manager.skyBoxEnabled, Quote(manager.skyBoxMaterial), manager.shadowTechnique));
                foreach (SceneNode node in manager.nodes.Values)
                {
                    List<string> objects = node.objects.ConvertAll(delegate(MovableObject obj) { return Quote(obj.name); });
                    lines.Add(String.Format("node {0} parent={1} position={2} orientation={3} scale={4} objects=[{5}]", Quote(node.name),
                        node.parent == null ? "none" : Quote(node.parent.name), node.position, node.orientation, node.scale, String.Join(", ", objects.ToArray())));
                }
                foreach (AnimationState state in manager.animationStates.Values)
                {
                    lines.Add(DescribeState(state));
                }
                foreach (Entity entity in manager.entityList)
                {
                    foreach (AnimationState state in entity.animationStates.Values)
                    {
                        lines.Add(DescribeState(state));
                    }
                }
            }
            foreach (MovableObject obj in root.movables)
            {
                lines.Add(obj.Describe());
            }
            List<RenderTarget> targets = new List<RenderTarget>();
            if (root.renderWindow != null)
            {
                targets.Add(root.renderWindow);
            }
            targets.AddRange(root.renderSystem.textureList.ToArray());
            foreach (RenderTarget target in targets)
            {
                RenderTexture texture = target as RenderTexture;
                if (texture != null)
                {
                    lines.Add(String.Format("rendertexture {0} active={1} autoupdated={2} size={3}x{4} type={5}", Quote(texture.name), texture.active,
                        texture.autoUpdated, texture.width, texture.height, texture.textureType));
                }
                for (int i = 0; i < target.viewports.Count; i++)
                {
                    Viewport viewport = target.viewports[i];
                    lines.Add(String.Format("viewport {0}#{1} camera={2} background={3} clear={4} overlays={5}", Quote(target.name), i,
                        viewport.camera == null ? "none" : Quote(viewport.camera.name), C(viewport.backgroundColour), viewport.clearEveryFrame, viewport.overlaysEnabled));
                }
            }
            foreach (Mesh mesh in MeshManager.GetSingleton().meshes.Values)
            {
                List<string> lods = mesh.lodLevels.ConvertAll(delegate(KeyValuePair<float, string> level) { return Quote(level.Value) + "@" + F(level.Key); });
                lines.Add(String.Format("mesh {0} tangents={1} lods=[{2}]", Quote(mesh.name), mesh.tangents, String.Join(", ", lods.ToArray())));
            }
            foreach (MaterialData material in MaterialManager.GetSingleton().materials.Values)
            {
                lines.Add(DescribeMaterial(material));
            }
            File.WriteAllLines(fileName, lines.ToArray());
        }

        private static string DescribeState(AnimationState state)
        {
            return String.Format("animationstate {0} time={1} enabled={2} loop={3}", Quote(state.name), F(state.timePosition), state.enabled, state.loop);
        }

        private static string DescribeMaterial(MaterialData material)
        {
            List<string> passes = new List<string>();
            for (int t = 0; t < material.techniques.Count; t++)
            {
                foreach (PassData pass in material.techniques[t].passes)
                {
                    List<string> units = pass.units.ConvertAll(delegate(TextureUnitData unit)
                    {
                        return String.Format("{0}: texture={1} alpha=({2}, {3}, {4}, {5}, {6}, {7})", Quote(unit.name), Quote(unit.textureName), unit.alphaOperation,
                            unit.alphaSource1, unit.alphaSource2, F(unit.alphaArg1), F(unit.alphaArg2), F(unit.alphaManualBlend));
                    });
                    passes.Add(String.Format("pass {0}.{1} blend=({2}, {3}) depthcheck={4} depthwrite={5} units=[{6}]", t, pass.index,
                        (SceneBlendFactor)pass.Get("sourceBlend", (int)SceneBlendFactor.SBF_ONE), (SceneBlendFactor)pass.Get("destBlend", (int)SceneBlendFactor.SBF_ZERO),
                        pass.Get("depthCheck", true), pass.Get("depthWrite", true), String.Join("; ", units.ToArray())));
                }
            }
            return String.Format("material {0} group={1} {2}", Quote(material.name), Quote(material.group), String.Join(" ", passes.ToArray()));
        }
    }
}
