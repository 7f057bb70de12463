/*
 * Three detail levels numbered from 1, so a default zero matches none.
 */
namespace OgreDotNet {
public enum SceneDetailLevel {
  SdlPoints = 1,
  SdlWireframe = 2,
  SdlSolid = 3
}

}
