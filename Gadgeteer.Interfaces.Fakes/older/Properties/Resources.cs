/*
 * Lazily creates a ResourceManager over this assembly's embedded resources. GetBytes uses it to
 * fetch a binary resource by its enum id.
 */
using Microsoft.SPOT;
// ReSharper disable InconsistentNaming

namespace Gadgeteer.Interfaces.Fakes.Properties
{
    internal class Resources
    {
        /// <summary>
        /// Cached after the first access to ResourceManager.
        /// </summary>
        static System.Resources.ResourceManager manager;

        internal static System.Resources.ResourceManager ResourceManager 
        {
            get 
            {
                if (manager == null) 
                {
                    manager = new System.Resources.ResourceManager("Gadgeteer.Interfaces.Fakes.Properties.Resources", typeof(Gadgeteer.Interfaces.Fakes.Properties.Resources).Assembly);
                }
                return Gadgeteer.Interfaces.Fakes.Properties.Resources.manager;
            }
        }

        internal static byte[] GetBytes(BinaryResources id) 
        {
            // The cast requires the resource to be stored as binary data.
            return ((byte[])(ResourceUtility.GetObject(Gadgeteer.Interfaces.Fakes.Properties.Resources.ResourceManager, id)));
        }

        [System.Serializable]
        internal enum BinaryResources : short 
        {
            Image_01 = -27326,
            Image_02 = 25466,
        }
    }
}
