/*
 * Adapts the GHI HD44780 module to ICharacterDisplay by forwarding each call to the wrapped
 * module, whose reference is fixed at construction.
 */
using System;

namespace Gadgeteer.Interfaces.GHI.CharacterDisplay {
    using Gadgeteer.Interfaces.Graphics;
    using GHIModule = Gadgeteer.Modules.GHIElectronics.Display_HD44780;
    internal class Display_HD44780Wrapper : ICharacterDisplay {
        readonly GHIModule display;

        internal Display_HD44780Wrapper( GHIModule display ) {
            // A null module is rejected here, so the forwarding methods below never need their own
            // null check.
            if (display == null) {
                throw new ArgumentNullException( "display" );
            }
            this.display = display;
        }
        public void Clear() {
            this.display.Clear();
        }

        public void CursorHome() {
            this.display.CursorHome();
        }

        public void PrintString( string text ) {
            this.display.PrintString( text );
        }

        public void Putc( Byte c ) {
            this.display.Putc( c );
        }

        public void SetBacklight( BackLightMode mode ) {
            // Maps the two-state BackLightMode onto the module's boolean backlight switch; any
            // other value, such as an integer cast to the enum, throws instead of leaving the
            // backlight unchanged.
            switch (mode) {
                case BackLightMode.On:
                    this.display.SetBacklight( true );
                    break;
                case BackLightMode.Off:
                    this.display.SetBacklight( false );
                    break;
                default:
                    throw new InvalidOperationException("Unknown how to use display mode: " + mode);                    
            }
        }

        public void SetCursor( byte row, byte col ) {
            this.display.SetCursor( row, col );
        }
    }
}
