namespace QuickCamera {
    using System;
    
    internal partial class Resources {
        
        private static global::System.Resources.ResourceManager manager;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((manager == null)) {
                    manager = new global::System.Resources.ResourceManager("QuickCamera.Resources", typeof(Resources).Assembly);
                }
                return manager;
            }
        }
        
        [global::System.SerializableAttribute()]
        internal enum FontResources : short {
            
            small = 13070,
            
            NinaB = 18060,
        }
        
        internal static global::Microsoft.SPOT.Font GetFont(FontResources id) {
            return ((global::Microsoft.SPOT.Font)(global::Microsoft.SPOT.ResourceUtility.GetObject(ResourceManager, id)));
        }
    }
}
