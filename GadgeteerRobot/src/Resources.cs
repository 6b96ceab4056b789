/*
 * Gives access to embedded resources: a lazily created ResourceManager for the
 * GadgeteerRobot.Resources set, and GetFont, which looks up a font by its enum id through that
 * manager and casts it.
 */
namespace GadgeteerRobot {
    using System;
    
    
    internal class Resources {
        [System.Serializable] internal enum FontResources : short {
            small = 13070,
            NinaB = 18060,
        }
        
        private static global::System.Resources.ResourceManager manager;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // Built on the first call to this getter, then the same instance is returned on
                // every later call.
                if ((manager == null)) {
                    manager = new global::System.Resources.ResourceManager("GadgeteerRobot.Resources", typeof(Resources).Assembly);
                }
                return manager;
            }
        }
        
        internal static global::Microsoft.SPOT.Font GetFont(FontResources id) {
            return ((global::Microsoft.SPOT.Font)(global::Microsoft.SPOT.ResourceUtility.GetObject(ResourceManager, id)));
        }
    }
}
