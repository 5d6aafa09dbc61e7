using System;
using System.Windows.Forms;

namespace ElviRen.Tests
{
    /// <summary>Acts on the forms a modal call opens, from inside that call's message loop.</summary>
    static class Ui
    {
        public static Timer OnEachTick(Action tick)
        {
            Timer timer = new Timer();
            timer.Interval = 200;
            timer.Tick += (s, e) => tick();
            timer.Start();
            return timer;
        }

        public static T Control<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>Closes every open form but the given one, such as a message box.</summary>
        public static void CloseOthers(Form keep)
        {
            foreach (Form f in new System.Collections.ArrayList(Application.OpenForms))
                if (f != keep) f.Close();
        }
    }
}
