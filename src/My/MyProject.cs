namespace SMTP_Diag_Tool.My
{
    // The Visual Basic default-form accessor (My.Forms) that Form1 uses.
    internal static class MyProject
    {
        private static readonly MyForms m_MyForms = new MyForms();

        internal static MyForms Forms
        {
            get { return m_MyForms; }
        }

        internal sealed class MyForms
        {
            private SMTP_Diag_Tool.Form2 m_Form2;

            // The live log window, or a new one once the last has been closed.
            public SMTP_Diag_Tool.Form2 Form2
            {
                get
                {
                    if (m_Form2 == null || m_Form2.IsDisposed)
                    {
                        m_Form2 = new SMTP_Diag_Tool.Form2();
                    }
                    return m_Form2;
                }
            }
        }
    }
}
