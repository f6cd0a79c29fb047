using System.Runtime.CompilerServices;

// The tests log in through Secure.login, as FrmLogin does.
[assembly: InternalsVisibleTo("Torbeto.Sim.Seguridad.Tests")]
