/*
 * Groups two unmanaged pointers and two integers in one value type. C# structs use sequential
 * layout by default, so this field order is kept when the struct is marshaled to or from native
 * code.
 */
using System;
using System.Runtime.CompilerServices;
using System.Resources;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Net.NetworkInformation;
using System.Drawing.Printing;
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;
using CrystalDecisions.CrystalReports.Engine;
using Torbeto.Sim.Entidad;
using System.Runtime.InteropServices.ComTypes;
using CrystalDecisions.Shared;
using Microsoft.Win32;
using Torbeto.Sim.Interfaz.Comun;
using Size = System.Drawing.Size;
using Clipboard = System.Windows.Forms.Clipboard;
using MessageBox = System.Windows.Forms.MessageBox;
using PdfToImage;

namespace PdfToImage
{
    internal struct GS_Revision
    {
        /// <summary>
        /// IntPtr is 4 bytes in a 32-bit process and 8 bytes in a 64-bit one, so the struct's size
        /// depends on the process.
        /// </summary>
        public IntPtr strProduct;
        public IntPtr strCopyright;
        public int intRevision;
        public int intRevisionDate;
    }
}
