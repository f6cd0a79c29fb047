using System.Runtime.CompilerServices;

// The tests open the main window (an internal class) as Program.Main does.
[assembly: InternalsVisibleTo("Torbeto.Sim.Interfaz.Inm.Tests")]
