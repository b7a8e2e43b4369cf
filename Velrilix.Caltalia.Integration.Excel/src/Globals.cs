/*
 * Holds the process-wide references to the workbook, each of its sheet objects, the object factory
 * and the ribbon collection. Every property except Ribbons can be assigned only once: the setter
 * stores the value while the backing field is still null and throws NotSupportedException on any
 * later assignment. Other code, such as the error export, reaches the workbook through
 * Globals.ThisWorkbook, so these references must be set before that code runs. Ribbons has no
 * setter and builds its collection on first read from the stored factory.
 */
namespace Velrilix.Caltalia.Integration.Excel {
    using System;
    using Microsoft.Office.Tools.Excel.Extensions;
    using Excel = Microsoft.Office.Interop.Excel;
    
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "14.0.0.0")]
    internal sealed partial class Globals {
        
        /// <summary>
        /// The constructor is private and the members are static, so the type is never instantiated
        /// and acts only as a shared holder.
        /// </summary>
        private Globals() {
        }
        
        internal static ThisWorkbook ThisWorkbook {
            get {
                return _ThisWorkbook;
            }
            set {
                // Write-once rule: the first assignment sticks, and a second one, even with the
                // same object, throws instead of replacing the workbook reference that other code
                // already holds.
                if ((_ThisWorkbook == null)) {
                    _ThisWorkbook = value;
                }
                else {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        /// <summary>
        /// Each sheet property below follows the same write-once pattern as ThisWorkbook, with its
        /// own backing field.
        /// </summary>
        internal static Sheet1 Sheet1 {
            get {
                return _Sheet1;
            }
            set {
                if ((_Sheet1 == null)) {
                    _Sheet1 = value;
                }
                else {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static Sheet10 Sheet10 {
            get {
                return _Sheet10;
            }
            set {
                if ((_Sheet10 == null)) {
                    _Sheet10 = value;
                }
                else {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static Sheet11 Sheet11 {
            get {
                return _Sheet11;
            }
            set {
                if ((_Sheet11 == null)) {
                    _Sheet11 = value;
                }
                else {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static Sheet12 Sheet12 {
            get {
                return _Sheet12;
            }
            set {
                if ((_Sheet12 == null)) {
                    _Sheet12 = value;
                }
                else {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static Sheet13 Sheet13 {
            get {
                return _Sheet13;
            }
            set {
                if ((_Sheet13 == null)) {
                    _Sheet13 = value;
                }
                else {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static Sheet14 Sheet14 {
            get {
                return _Sheet14;
            }
            set {
                if ((_Sheet14 == null)) {
                    _Sheet14 = value;
                }
                else {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static Sheet15 Sheet15 {
            get {
                return _Sheet15;
            }
            set {
                if ((_Sheet15 == null)) {
                    _Sheet15 = value;
                }
                else {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        /// <summary>
        /// The Validation sheet is the tab that the error export never takes over as an error tab.
        /// </summary>
        internal static Validation Validation {
            get {
                return _Validation;
            }
            set {
                if ((_Validation == null)) {
                    _Validation = value;
                }
                else {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static Sheet2 Sheet2 {
            get {
                return _Sheet2;
            }
            set {
                if ((_Sheet2 == null)) {
                    _Sheet2 = value;
                }
                else {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static Sheet3 Sheet3 {
            get {
                return _Sheet3;
            }
            set {
                if ((_Sheet3 == null)) {
                    _Sheet3 = value;
                }
                else {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static Sheet4 Sheet4 {
            get {
                return _Sheet4;
            }
            set {
                if ((_Sheet4 == null)) {
                    _Sheet4 = value;
                }
                else {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static Sheet5 Sheet5 {
            get {
                return _Sheet5;
            }
            set {
                if ((_Sheet5 == null)) {
                    _Sheet5 = value;
                }
                else {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static Sheet6 Sheet6 {
            get {
                return _Sheet6;
            }
            set {
                if ((_Sheet6 == null)) {
                    _Sheet6 = value;
                }
                else {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static Sheet7 Sheet7 {
            get {
                return _Sheet7;
            }
            set {
                if ((_Sheet7 == null)) {
                    _Sheet7 = value;
                }
                else {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static Sheet8 Sheet8 {
            get {
                return _Sheet8;
            }
            set {
                if ((_Sheet8 == null)) {
                    _Sheet8 = value;
                }
                else {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static Sheet9 Sheet9 {
            get {
                return _Sheet9;
            }
            set {
                if ((_Sheet9 == null)) {
                    _Sheet9 = value;
                }
                else {
                    throw new System.NotSupportedException();
                }
            }
        }

        /// <summary>
        /// The factory gives the same write-once guarantee in a compact form; Ribbons depends on it
        /// being assigned first.
        /// </summary>
        internal static Microsoft.Office.Tools.Excel.Factory Factory
        {
            get { return _factory; }
            // A null assignment leaves _factory null, so a later non-null assignment is still
            // accepted.
            set { if (_factory == null) _factory = value; else throw new System.NotSupportedException(); }
        }

        /// <summary>
        /// The collection is created lazily and then cached, so every read after the first returns
        /// the same instance.
        /// </summary>
        internal static ThisRibbonCollection Ribbons
        {
            get
            {
                // If Factory has not yet been assigned, _factory is null and this call fails, so
                // Factory must be set before Ribbons is first read.
                if (_ThisRibbonCollection == null)
                    _ThisRibbonCollection = new ThisRibbonCollection(_factory.GetRibbonFactory());
                return _ThisRibbonCollection;
            }
        }

    }
}
