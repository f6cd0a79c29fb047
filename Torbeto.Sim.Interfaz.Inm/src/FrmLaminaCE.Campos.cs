// Fields the screen's constructors set: the numbers and counts it is
// opened with (FrmLaminaCE(num1, b1), FrmLaminaCE(num1..num4, b2), FrmLaminaCE(b3)).
namespace Torbeto.Sim.Interfaz.Inm
{
    partial class FrmLaminaCE
    {
        private string m_num1;
        private string m_num2;
        private string m_num3;
        private string m_num4;
        private int m_b1;
        private int m_b2;
    }
}
