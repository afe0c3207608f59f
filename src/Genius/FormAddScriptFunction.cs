/*
 * Builds its dialog in code: the constructor stacks a bold name label, the description and one
 * labelled text box per parameter of the given function, then sizes the window to fit the rows. OK
 * runs buttonOk_Click, which reads the boxes in the order they were added and closes the form with
 * DialogResult.OK. Cancel closes through its own DialogResult and leaves functionString empty.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Genius
{
    /// <summary>
    /// Asks for the arguments of a Lua function picked in the Script page's function tree. On OK,
    /// functionString holds the call, such as "Opdra:deviceOpen(\"cam\", 1)".
    /// </summary>
    public partial class FormAddScriptFunction : Form
    {
        public string functionString = "";
        private ClassProject.LuaFunctionHelperClass function;
        /// <summary>
        /// Filled in the same order as function.parameters, so box i holds argument i of the call.
        /// </summary>
        private List<TextBox> parameterBoxes = new List<TextBox>();

        public FormAddScriptFunction(ClassProject.LuaFunctionHelperClass Function)
        {
            function = Function;
            Text = "Add Function";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = false;
            MaximizeBox = false;

            Label labelName = new Label();
            labelName.Text = function.functionName;
            labelName.Font = new Font("Microsoft Sans Serif", 12, FontStyle.Bold);
            labelName.SetBounds(12, 12, 380, 24);
            Controls.Add(labelName);

            Label labelDescription = new Label();
            labelDescription.Text = function.functionDescription;
            labelDescription.SetBounds(12, 40, 380, 40);
            Controls.Add(labelDescription);

            // Top of the next row, starting below the description label and growing by 28 per
            // parameter. With two parameters it ends at 144, which puts the buttons at 152 and
            // makes the client height 187.
            int y = 88;
            foreach (string parameter in function.parameters)
            {
                Label labelParameter = new Label();
                labelParameter.Text = parameter;
                labelParameter.SetBounds(12, y + 3, 130, 20);
                TextBox textBox = new TextBox();
                textBox.SetBounds(150, y, 242, 20);
                Controls.Add(labelParameter);
                Controls.Add(textBox);
                parameterBoxes.Add(textBox);
                y += 28;
            }

            Button buttonOk = new Button();
            buttonOk.Text = "OK";
            buttonOk.SetBounds(236, y + 8, 75, 23);
            buttonOk.Click += buttonOk_Click;
            Button buttonCancel = new Button();
            buttonCancel.Text = "Cancel";
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.SetBounds(317, y + 8, 75, 23);
            Controls.Add(buttonOk);
            Controls.Add(buttonCancel);
            // Enter clicks OK and Escape closes the form with Cancel.
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
            ClientSize = new Size(404, y + 43);
        }

        /// <summary>
        /// Builds the call like ClassProject.getLUAFunctionAsString: the name, then the arguments
        /// as typed, joined by ", ". The name gets the "Opdra:" prefix, as in the generated scripts.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            string name = "Opdra:" + function.functionName;
            List<string> arguments = new List<string>();
            foreach (TextBox textBox in parameterBoxes)
            {
                // Each argument is taken exactly as typed, so text arguments need their quotes
                // typed in the box.
                arguments.Add(textBox.Text);
            }
            functionString = name + "(" + string.Join(", ", arguments) + ")";
            // On a modal form, setting DialogResult closes it and ShowDialog returns this value.
            DialogResult = DialogResult.OK;
        }
    }
}
