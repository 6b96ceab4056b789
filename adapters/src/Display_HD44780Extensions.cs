/*
 * Wraps a GHI Display_HD44780 module in a new adapter so callers can use it as an
 * ICharacterDisplay.
 */
using Gadgeteer.Interfaces.Graphics;
using GHIModule = Gadgeteer.Modules.GHIElectronics.Display_HD44780;

namespace Gadgeteer.Interfaces {
   public static class Display_HD44780Extensions {
      public static ICharacterDisplay AsInterface(this GHIModule value) {
         return new GHI.CharacterDisplay.Display_HD44780Wrapper(value); 
      } 
   }
}
