/*
 * Tests App.Program.ReadClassesRootKey against a classes-root registry key that the test creates
 * and removes on the spot. It also tests SchoolCodeForm.GetSchoolCode, driven by timers inside its
 * modal loop, once through the OK button and once through Enter.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace ElviRen.Tests
{
    public class StartTests
    {
        [Fact]
        public void ReadClassesRootKey_ThrowsWithoutTheClientKeyAndNamesItWithTheKey()
        {
            const string key = @"Installer\Products\6A460C335F68751459926BCC51A387A3";
            // Records whether the key existed beforehand, so finally can put it back or remove it.
            RegistryKey existing = Registry.ClassesRoot.OpenSubKey(key);
            if (existing != null) existing.Close();
            try
            {
                // The false argument keeps DeleteSubKeyTree from throwing when the key is already
                // gone.
                Registry.ClassesRoot.DeleteSubKeyTree(key, false);
                Assert.ThrowsAny<Exception>(() => App.Program.ReadClassesRootKey());

                Registry.ClassesRoot.CreateSubKey(key).Close();
                // With the key present, the result ends with the key path, compared without case.
                Assert.EndsWith(key, App.Program.ReadClassesRootKey(), StringComparison.OrdinalIgnoreCase);
            }
            finally
            {
                if (existing == null) Registry.ClassesRoot.DeleteSubKeyTree(key, false);
                else Registry.ClassesRoot.CreateSubKey(key).Close();
            }
        }

        [Fact]
        public void SchoolCodeForm_TakesTheWholeNumericCodeOnOkAndOnEnter()
        {
            bool typed = false;
            Timer timer = Ui.OnEachTick(() =>
            {
                // Copies the forms into a list first, since a form closing during the loop would
                // change Application.OpenForms.
                foreach (Form form in new System.Collections.ArrayList(Application.OpenForms))
                {
                    if (!(form is SchoolCodeForm)) continue;
                    if (!typed)
                    {
                        // A digit key pressed while typing must not accept the partial code "1".
                        typed = true;
                        Ui.Control<TextBox>(form, "cbo_SchoolCode").Text = "1";
                        // The private KeyDown handler is invoked by reflection with a digit key,
                        // and GetSchoolCode must not return on it.
                        typeof(SchoolCodeForm).GetMethod("cbo_SchoolCode_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                            .Invoke(form, new object[] { form, new KeyEventArgs(Keys.D2) });
                        continue;
                    }
                    Ui.Control<TextBox>(form, "cbo_SchoolCode").Text = "1234";
                    Ui.Control<Button>(form, "okbutt").PerformClick();
                }
            });
            // Setad is static, and the OK path must leave it as it was.
            bool setad = SchoolCodeForm.Setad;
            try
            {
                // GetSchoolCode shows the form modally and returns once the second tick types 1234
                // and clicks OK.
                Assert.Equal(1234L, SchoolCodeForm.GetSchoolCode());
                Assert.Equal(setad, SchoolCodeForm.Setad);
            }
            finally
            {
                timer.Stop();
            }

            // Enter, handed on as the message loop hands on a key: on an empty box it must show the
            // error, and on a whole code it must return the code and set Setad.
            int presses = 0, boxes = 0;
            // Any other open form is taken to be the error message box, so it is counted and
            // closed.
            Timer closer = Ui.OnEachTick(() =>
            {
                foreach (Form form in new System.Collections.ArrayList(Application.OpenForms))
                    if (!(form is SchoolCodeForm)) { boxes++; form.Close(); }
            });
            timer = Ui.OnEachTick(() =>
            {
                foreach (Form form in new System.Collections.ArrayList(Application.OpenForms))
                {
                    if (!(form is SchoolCodeForm)) continue;
                    TextBox box = Ui.Control<TextBox>(form, "cbo_SchoolCode");
                    box.Text = presses++ == 0 ? "" : "4321";
                    // A WM_KEYDOWN for Enter goes first to preprocessing, where the form may
                    // handle it, and otherwise to the box's window procedure, as the message loop
                    // does.
                    Message enter = Message.Create(box.Handle, 0x100 /* WM_KEYDOWN */, (IntPtr)Keys.Enter, IntPtr.Zero);
                    if (box.PreProcessControlMessage(ref enter) != PreProcessControlState.MessageProcessed)
                        box.WindowTarget.OnMessage(ref enter);
                }
            });
            try
            {
                Assert.Equal(4321L, SchoolCodeForm.GetSchoolCode());
                Assert.True(SchoolCodeForm.Setad);
                // Only the empty first attempt may raise a box.
                Assert.Equal(1, boxes);
            }
            finally
            {
                timer.Stop();
                closer.Stop();
            }
        }
    }
}
