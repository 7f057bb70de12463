/*
 * These xUnit tests check the OgreDotNet bindings: that a material pass keeps its blending, depth
 * and diffuse settings, how texture units are created, found and removed, and which messages a Log
 * writes to its file. The two material tests each run inside a using block for Root, so it is
 * disposed when the test ends. The log test runs inside a WorkFolder, so its files go into a
 * temporary working directory that is deleted afterwards.
 */
using System.Drawing;
using System.IO;
using OgreDotNet;
using Xunit;

namespace Tests
{
    public class OgreDotNetTests
    {
        [Fact]
        public void CreatedMaterialPassKeepsWhatItIsSetTo()
        {
            using (Root root = new Root())
            {
                MaterialPtr material = new MaterialPtr(MaterialManager.Singleton.create("keeps", ResourceGroupManager.DEFAULT_RESOURCE_GROUP_NAME));
                Pass pass = material.GetTechnique(0).getPass(0);
                // A new pass starts with ONE/ZERO blending, which overwrites what is drawn behind
                // it, and with depth check and depth write both on.
                Assert.Equal(SceneBlendFactor.SBF_ONE, pass.getSourceBlendFactor());
                Assert.Equal(SceneBlendFactor.SBF_ZERO, pass.getDestBlendFactor());
                Assert.True(pass.getDepthCheckEnabled() && pass.getDepthWriteEnabled());

                pass.setSceneBlending(SceneBlendFactor.SBF_SOURCE_ALPHA, SceneBlendFactor.SBF_ONE_MINUS_SOURCE_ALPHA);
                pass.setDepthCheckEnabled(false);
                pass.setDepthWriteEnabled(false);
                pass.setDiffuse(Color.FromArgb(255, 10, 20, 30));

                // Fetching the pass again from the material shows that the settings are held by
                // the material's pass itself.
                Pass again = material.GetTechnique(0).getPass(0);
                Assert.Equal(SceneBlendFactor.SBF_SOURCE_ALPHA, again.getSourceBlendFactor());
                Assert.Equal(SceneBlendFactor.SBF_ONE_MINUS_SOURCE_ALPHA, again.getDestBlendFactor());
                Assert.False(again.getDepthCheckEnabled());
                Assert.False(again.getDepthWriteEnabled());
                // The colours are compared through ToArgb because Color equality also compares how
                // a colour was created, not only its channel values.
                Assert.Equal(Color.FromArgb(255, 10, 20, 30).ToArgb(), again.getDiffuse().ToArgb());
            }
        }

        [Fact]
        public void TextureUnitsAreCreatedFoundCountedAndRemoved()
        {
            using (Root root = new Root())
            {
                Pass pass = new MaterialPtr(MaterialManager.Singleton.create("units", ResourceGroupManager.DEFAULT_RESOURCE_GROUP_NAME)).GetTechnique(0).getPass(0);
                pass.createTextureUnitState("first.png");
                TextureUnitState second = pass.createTextureUnitState("second.png", 1);

                Assert.Equal(2u, pass.getNumTextureUnitStates());
                Assert.Equal(1, pass.getTextureUnitStateIndex(pass.getTextureUnitState(1)));
                // Looking up the name "1" finds the second unit, so a unit that was never named
                // answers to its position written as text.
                Assert.Equal(1, pass.getTextureUnitStateIndex(pass.getTextureUnitState("1")));
                Assert.Equal(1, pass.getTextureUnitStateIndex(second));
                // An index past the end, or an unknown name, returns null instead of throwing.
                Assert.Null(pass.getTextureUnitState(2));
                Assert.Null(pass.getTextureUnitState("missing"));

                pass.removeTextureUnitState(0);
                Assert.Equal(1u, pass.getNumTextureUnitStates());
                // Removing index 0 moves the remaining unit down to index 0.
                Assert.Equal(0, pass.getTextureUnitStateIndex(second));
                pass.removeAllTextureUnitStates();
                Assert.Equal(0u, pass.getNumTextureUnitStates());
            }
        }

        [Fact]
        public void LogWritesItsMessagesToItsFileAtItsDetail()
        {
            using (new WorkFolder())
            {
                Log log = new Log("test.log", false, false);
                log.LogMessage("first");
                log.LogMessage("critical", LogMessageLevel.LML_CRITICAL);
                // At the default detail level this trivial message is dropped, so it is missing
                // from the expected lines.
                log.LogMessage("trivial, below normal detail", LogMessageLevel.LML_TRIVIAL);
                log.setLogDetail(OgreLoggingLevel.LL_BOREME);
                log.LogMessage("trivial, at full detail", LogMessageLevel.LML_TRIVIAL);
                // The log is disposed so that its file is closed before it is read back.
                log.Dispose();
                Assert.Equal(new[] { "first", "critical", "trivial, at full detail" }, File.ReadAllLines("test.log"));

                // When the third argument is true, the log creates no file.
                new Log("quiet.log", false, true).LogMessage("not written");
                Assert.False(File.Exists("quiet.log"));
            }
        }
    }
}
