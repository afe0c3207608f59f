/*
 * Shows one part of a project's Lua script in a colouring editor, keeps the project's copy of that
 * part in step with every edit, and offers two trees from which function calls and code templates
 * are inserted at the caret. scriptPart picks the part ("Init", "Trigger", "Destroy" or "Event"),
 * and both loading and write-back key off it. On Load, a new thread fetches the function list,
 * groups it into the function tree by name prefix, fills the syntax tree and collects the names to
 * colour green. It then calls the generate method for the current part, and each control update is
 * marshalled to the UI thread through Invoke. The generate methods keep per-part line counts in
 * FormMain.Lines_Count, so a later part numbers its lines after the earlier parts only if those
 * parts' counts were stored first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using static Genius.ClassProject;
using Newtonsoft.Json.Linq;
using FastColoredTextBoxNS;
using Genius.TCP;

namespace Genius
{
    public partial class UserControlScript : UserControl
    {
        /// <summary>
        /// Replaced on the load thread by the fetched list, which may be null; the load code checks
        /// for null before reading it. The add-function handler looks descriptions up in it.
        /// </summary>
        private TCP.ClassTCPStructureJSON_TF_LUAFunctions luaFunctions = new ClassTCPStructureJSON_TF_LUAFunctions();

        /// <summary>
        /// Compared exactly, case included, with "Init", "Trigger", "Destroy" and "Event". The
        /// empty default or any other value loads no script and writes nothing back. It must be set
        /// before Load, because the load thread reads it.
        /// </summary>
        public string scriptPart = "";


        /// <summary>
        /// Applied by TextChanged: orange italic for the fixed words in syntaxstringOrange, green
        /// for the function names.
        /// </summary>
        Style OrangeStyle = new TextStyle(Brushes.Orange, null, FontStyle.Italic);
        Style GreenStyle = new TextStyle(Brushes.Green, null, FontStyle.Regular);
        string[] syntaxstringOrange = { "Opdra"};
        /// <summary>
        /// Empty until the load thread swaps in the fetched method names, so text set before then
        /// gets no green colouring.
        /// </summary>
        List<string> syntaxStringGreen = new List<string>();
        /// <summary>
        /// A failure in InitializeComponent is shown in a dialog instead of being thrown, so the
        /// control still gets built, possibly without its child controls.
        /// </summary>
        public UserControlScript()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception e)
            {
                ClassWorkflowManagement.Instance.CallDialogErrorOK("Exception: UserControlScript.UserControlScript | " + e);
            }

        }
        /// <summary>
        /// Has the project rebuild its init script and then shows it. When called off the UI
        /// thread, as from the load thread, the text is set through Invoke. Setting Text fires
        /// TextChanged, which copies the text back into project.initScript when scriptPart is
        /// "Init". The line count is stored outside the try, so it is recorded even when generation
        /// threw.
        /// </summary>
        public void generateInitScript()
        {
            try
            {
                // Generation runs on the calling thread; only the control access is marshalled.
                FormMain.project.generateInitScript();
                if (TB_scriptPage_script.InvokeRequired)
                {
                    TB_scriptPage_script.Invoke(new Action(delegate ()
                    {
                        TB_scriptPage_script.Text = FormMain.project.initScript;
                    }));
                }
                else
                {
                    TB_scriptPage_script.Text = FormMain.project.initScript;
                }
            }
            catch (Exception e)
            {
                ClassWorkflowManagement.Instance.CallDialogErrorOK("Exception: UserControlScript.generateInitScript | " + e);
            }
            if (TB_scriptPage_script.InvokeRequired)
            {
                TB_scriptPage_script.Invoke(new Action(delegate ()
                {
                    // Slot 0 holds the init part's line count, which the later parts use as their
                    // numbering offset. For example, 12 lines store 12.
                    FormMain.Lines_Count[0] = TB_scriptPage_script.LinesCount;
                }));
            }
            else
            {
                FormMain.Lines_Count[0] = TB_scriptPage_script.LinesCount;
            }
        }
        /// <summary>
        /// Unlike the other parts, this one clears the text and regenerates inside the UI-thread
        /// delegate. Clearing fires TextChanged first, so with scriptPart "Trigger" the empty text
        /// is stored in project.triggerScript before the project rebuilds it.
        /// </summary>
        public void generateTriggerScript()
        {
            try
            {
                if (TB_scriptPage_script.InvokeRequired)
                {
                    TB_scriptPage_script.Invoke(new Action(delegate ()
                    {
                        TB_scriptPage_script.Text = "";
                        FormMain.project.generateTriggerScript();
                        TB_scriptPage_script.Text = FormMain.project.triggerScript;
                    }));
                }
                else
                {
                    TB_scriptPage_script.Text = "";
                    FormMain.project.generateTriggerScript();
                    TB_scriptPage_script.Text = FormMain.project.triggerScript;
                }

            }
            catch (Exception e)
            {
                ClassWorkflowManagement.Instance.CallDialogErrorOK("Exception: UserControlScript.generateTriggerScript | " + e);
            }
            if (TB_scriptPage_script.InvokeRequired)
            {
                TB_scriptPage_script.Invoke(new Action(delegate ()
                {
                    FormMain.Lines_Count[1] = TB_scriptPage_script.LinesCount;
                    // Numbering continues after the init part: with 12 init lines, the trigger
                    // part's first line shows 13. This relies on Lines_Count[0] having been set by
                    // an earlier generateInitScript call.
                    TB_scriptPage_script.LineNumberStartValue = (uint)(FormMain.Lines_Count[0] + 1);
                }));
            }
            else
            {
                FormMain.Lines_Count[1] = TB_scriptPage_script.LinesCount;
                TB_scriptPage_script.LineNumberStartValue = (uint)(FormMain.Lines_Count[0] + 1);
            }
        }
        public void generateDestroyScript()
        {
            try
            {
                FormMain.project.generateDestroyScript();
                if (TB_scriptPage_script.InvokeRequired)
                {
                    TB_scriptPage_script.Invoke(new Action(delegate ()
                    {
                        TB_scriptPage_script.Text = FormMain.project.destroyScript;
                    }));
                }
                else
                {
                    TB_scriptPage_script.Text = FormMain.project.destroyScript;
                }
            }
            catch (Exception e)
            {
                ClassWorkflowManagement.Instance.CallDialogErrorOK("Exception: UserControlScript.generateDestroyScript | " + e);
            }
            if (TB_scriptPage_script.InvokeRequired)
            {
                TB_scriptPage_script.Invoke(new Action(delegate ()
                {
                    FormMain.Lines_Count[2] = TB_scriptPage_script.LinesCount;
                    // Starts after init and trigger; with counts 12 and 20, the first line shows
                    // 33.
                    TB_scriptPage_script.LineNumberStartValue = (uint)(FormMain.Lines_Count[0] + FormMain.Lines_Count[1] + 1);
                }));
            }
            else
            {
                FormMain.Lines_Count[2] = TB_scriptPage_script.LinesCount;
                TB_scriptPage_script.LineNumberStartValue = (uint)(FormMain.Lines_Count[0] + FormMain.Lines_Count[1] + 1);
            }
        }
        public void generateEventScript()
        {
            try
            {
                FormMain.project.generateEventScript();
                if (TB_scriptPage_script.InvokeRequired)
                {
                    TB_scriptPage_script.Invoke(new Action(delegate ()
                    {
                        TB_scriptPage_script.Text = FormMain.project.eventScript;
                    }));
                }
                else
                {
                    TB_scriptPage_script.Text = FormMain.project.eventScript;
                }
            }
            catch (Exception e)
            {
                ClassWorkflowManagement.Instance.CallDialogErrorOK("Exception: UserControlScript.generateEventScript | " + e);
            }
            if (TB_scriptPage_script.InvokeRequired)
            {
                TB_scriptPage_script.Invoke(new Action(delegate ()
                {
                    // Starts after the three earlier parts. The event part's own count is not
                    // stored here.
                    TB_scriptPage_script.LineNumberStartValue = (uint)(FormMain.Lines_Count[0] + FormMain.Lines_Count[1] + FormMain.Lines_Count[2] + 1);
                }));
            }
            else
            {
                TB_scriptPage_script.LineNumberStartValue = (uint)(FormMain.Lines_Count[0] + FormMain.Lines_Count[1] + FormMain.Lines_Count[2] + 1);
            }
        }

        /// <summary>
        /// Colours the fixed words and function names within the range the edit touched, then
        /// mirrors the whole editor text into the project field that scriptPart selects. Each word
        /// is handed to SetStyle as the string to match.
        /// </summary>
        private void TB_scriptPage_script_TextChanged(object sender, TextChangedEventArgs e)
        {
            foreach (string syntaxString in syntaxstringOrange)
            {
                e.ChangedRange.SetStyle(this.OrangeStyle, syntaxString);
            }
            foreach (string syntaxString in syntaxStringGreen)
            {
                e.ChangedRange.SetStyle(this.GreenStyle, syntaxString);
            }
            if(scriptPart == "Init"){
                FormMain.project.initScript = TB_scriptPage_script.Text;
            }
            if (scriptPart == "Trigger")
            {
                FormMain.project.triggerScript = TB_scriptPage_script.Text;
            }
            if (scriptPart == "Destroy")
            {
                FormMain.project.destroyScript = TB_scriptPage_script.Text;
            }
            if (scriptPart == "Event")
            {
                FormMain.project.eventScript = TB_scriptPage_script.Text;
            }

        }

        /// <summary>
        /// Returns the leading piece of a name, up to its first capital followed by a lowercase
        /// letter, or null when there is none. For example, "guiSetText" matches "guiSe" and yields
        /// "gui", and "UIButtonClick" matches "UIBu" and yields "UI". "GetValue" and "print" yield
        /// null. The match must start at a word boundary, and only the first match is used.
        /// </summary>
        private string getLuaGroupWithRegEx(string funcName)
        {
            Regex regex = new Regex(@"\b([a-z]+|[A-Z]+)[A-Z]{1}[a-z]{1}");

            MatchCollection matches = regex.Matches(funcName);
            if (matches.Count > 0)
            {
                // Drops the two trailing characters, the capital and the lowercase letter that
                // ended the prefix.
                return matches[0].Value.Substring(0, matches[0].Value.Length - 2);
            }
            return null;
        }

        /// <summary>
        /// All of the population work runs on a new thread, so fetching the function list does not
        /// block the UI. Every tree and editor change goes through Invoke when needed.
        /// </summary>
        private void UserControlScript_Load(object sender, EventArgs e)
        {
            new Thread(delegate ()
            {

                luaFunctions = ClassWorkflowManagement.Instance.GetLUAFunctions();
              
                if(luaFunctions != null)
                {
                    for (int i = 0; i < luaFunctions.ListScriptMethods.Count; i++)
                    {
                        // This prefix becomes the top-level group node that the method is filed
                        // under.
                        string group = getLuaGroupWithRegEx(luaFunctions.ListScriptMethods[i].methodName);
                        // A method name without a group gets no tree node, and the loop goes on
                        // with the next method.
                        if (group == null) continue;

                        // The group lookup is a linear scan of the top-level nodes. The first
                        // method with a given prefix creates the group, and later ones are
                        // appended to it. For example, guiSetText and guiGetText end up under one
                        // "gui" node.
                        bool foundNode = false;
                        TreeNode newMethodNode = new TreeNode();
                        newMethodNode.Text = luaFunctions.ListScriptMethods[i].methodName ?? "";
                        newMethodNode.NodeFont = new Font("Microsoft Sans Serif", 12, FontStyle.Regular);
                        newMethodNode.ForeColor = Color.Green;
                        // Only the parameter keys become child nodes. The "Parameters" label is
                        // what cmsOnClickAddFunction searches for to collect them, so the two
                        // strings must stay the same.
                        if(luaFunctions.ListScriptMethods[i].parameters.Count > 0)
                        {
                            TreeNode parameterNode = new TreeNode();
                            parameterNode.Text = "Parameters";
                            foreach (KeyValuePair<String, String> kpv in luaFunctions.ListScriptMethods[i].parameters)
                            {
                                TreeNode n = new TreeNode();
                                n.Text = kpv.Key;
                                parameterNode.Nodes.Add(n);
                            }
                            newMethodNode.Nodes.Add(parameterNode);
                        }
                        // A null or empty return type adds no node.
                        if(luaFunctions.ListScriptMethods[i].returnType != null && luaFunctions.ListScriptMethods[i].returnType != "")
                        {
                            TreeNode returnTypeNode = new TreeNode();
                            returnTypeNode.Text = "Returns: " + luaFunctions.ListScriptMethods[i].returnType;
                            newMethodNode.Nodes.Add(returnTypeNode);
                        }

                        // The method node is built on the worker thread and attached inside
                        // Invoke, which waits for the delegate to finish before the loop goes on.
                        if (TV_luaFunctions.InvokeRequired)
                        {
                            TV_luaFunctions.Invoke((MethodInvoker)delegate {
                                foreach (TreeNode node in TV_luaFunctions.Nodes)
                                {
                                    if (node.Text == group)
                                    {
                                        node.Nodes.Add(newMethodNode);
                                        foundNode = true;
                                        break;
                                    }

                                }
                                if (foundNode == false)
                                {
                                    TreeNode newGroupNode = new TreeNode();
                                    newGroupNode.Text = group;
                                    newGroupNode.Nodes.Add(newMethodNode);
                                    TV_luaFunctions.Nodes.Add(newGroupNode);
                                }
                            });
                           
                        }
                        else
                        {
                            foreach (TreeNode node in TV_luaFunctions.Nodes)
                            {
                                if (node.Text == group)
                                {
                                    node.Nodes.Add(newMethodNode);
                                    foundNode = true;
                                    break;
                                }

                            }

                            if (foundNode == false)
                            {
                                TreeNode newGroupNode = new TreeNode();
                                newGroupNode.Text = group;
                                newGroupNode.Nodes.Add(newMethodNode);
                                TV_luaFunctions.Nodes.Add(newGroupNode);
                            }
                        }
                    }
                }



                // These names must match the case labels in cmsOnClickAddSyntax exactly; a name
                // with no matching label inserts nothing.
                List<string> generalSyntax = new List<string>();
                generalSyntax.Add("If");
                generalSyntax.Add("If_Else");
                generalSyntax.Add("If_ElseIf");
                generalSyntax.Add("If_ElseIf_Else");
                generalSyntax.Add("For");
                generalSyntax.Add("While");
                generalSyntax.Add("Repeat");
                generalSyntax.Add("Function");
                generalSyntax.Add("Function_Return");
                generalSyntax.Add("Print");
                
                if (TV_syntax.InvokeRequired)
                {
                    TV_syntax.Invoke((MethodInvoker)delegate {
                        for (int i = 0; i < generalSyntax.Count; i++)
                        {
                            TreeNode syntaxNode = new TreeNode(generalSyntax[i]);
                            TV_syntax.Nodes.Add(syntaxNode);
                        }
                    });
                    
                }
                else
                {
                    for (int i = 0; i < generalSyntax.Count; i++)
                    {
                        TreeNode syntaxNode = new TreeNode(generalSyntax[i]);
                        TV_syntax.Nodes.Add(syntaxNode);
                    }
                }

                // The green names must be filled before the generate call below. Otherwise the
                // TextChanged handler, which runs when the script text is set, would not colour
                // the functions in the initial text.
                // The names are gathered in a new list that then replaces the old one, so
                // TextChanged on the UI thread never enumerates a list while it grows.
                if (luaFunctions != null)
                {
                    List<string> greenNames = new List<string>();
                    for (int i = 0; i < luaFunctions.ListScriptMethods.Count; i++)
                    {
                        greenNames.Add(luaFunctions.ListScriptMethods[i].methodName);
                    }
                    syntaxStringGreen = greenNames;
                }

                // Runs after the trees and green list are ready. The values compared are distinct,
                // so at most one generate method is called.
                if (scriptPart == "Init")
                {
                    generateInitScript();
                }

                if (scriptPart == "Trigger")
                {
                    generateTriggerScript();
                }
                if (scriptPart == "Destroy")
                {
                    generateDestroyScript();
                }
                if (scriptPart == "Event")
                {
                    generateEventScript();
                }

            }).Start();
        }

        /// <summary>
        /// On a right-click, the clicked node is made the selected one because the menu handler
        /// reads SelectedNode, not the clicked node.
        /// </summary>
        private void TV_luaFunctions_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if(e.Button == MouseButtons.Right)
            {
                TV_luaFunctions.SelectedNode = e.Node;
                // Level 0 holds the groups and level 1 the methods, so only method nodes get the
                // menu. A node gets its strip once: the tree may already be showing it for this
                // click.
                if (e.Node.Level == 1 && e.Node.ContextMenuStrip == null)
                {
                    ContextMenuStrip cms = new ContextMenuStrip();
                    cms.Items.Add("Add Function", null, new System.EventHandler(cmsOnClickAddFunction));

                    e.Node.ContextMenuStrip = cms;
                }
            }
        }

        private void cmsOnClickViewDescription(object sender, System.EventArgs e)
        {

            string text = TV_luaFunctions.SelectedNode.Text;

        }

        /// <summary>
        /// Takes the function name from the selected node, its description from the fetched list
        /// and its parameters from the node's "Parameters" children, then opens the helper dialog.
        /// The list loop does not break, so if two methods share a name, the last one's description
        /// is used.
        /// </summary>
        private void cmsOnClickAddFunction(object sender, System.EventArgs e)
        {

            string functionName = TV_luaFunctions.SelectedNode.Text;
            List<string> paramList = new List<string>();
            string description = "";

            for(int i = 0; i < luaFunctions.ListScriptMethods.Count; i++)
            {
                if(luaFunctions.ListScriptMethods[i].methodName == functionName)
                {
                    description = luaFunctions.ListScriptMethods[i].description;
                }
            }

            for (int i = 0; i < TV_luaFunctions.SelectedNode.Nodes.Count; i++)
            {
                if(TV_luaFunctions.SelectedNode.Nodes[i].Text == "Parameters")
                {
                    for(int y = 0; y < TV_luaFunctions.SelectedNode.Nodes[i].Nodes.Count; y++)
                    {
                        paramList.Add(TV_luaFunctions.SelectedNode.Nodes[i].Nodes[y].Text);
                    }
                }
            }

            FormAddScriptFunction formAddScriptFunction = new FormAddScriptFunction(new LuaFunctionHelperClass(functionName, description, paramList.ToArray()));

            // On OK, the dialog's text is inserted at the caret. Replacing Text fires TextChanged,
            // which recolours the text and writes it back to the project.
            if (formAddScriptFunction.ShowDialog() == DialogResult.OK)
            {
                int currentCarretIndex = TB_scriptPage_script.SelectionStart;
                TB_scriptPage_script.Text = TB_scriptPage_script.Text.Insert(currentCarretIndex, formAddScriptFunction.functionString);
                // Puts the caret just after the insertion; a caret at 10 with 15 inserted
                // characters lands at 25.
                TB_scriptPage_script.SelectionStart = (currentCarretIndex) + formAddScriptFunction.functionString.Length;
            }

        }

        private void TV_syntax_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                TV_syntax.SelectedNode = e.Node;
                // As for the functions, a node gets its strip once.
                if (e.Node.ContextMenuStrip == null)
                {
                    ContextMenuStrip cms = new ContextMenuStrip();
                    cms.Items.Add("Add Syntax", null, new System.EventHandler(cmsOnClickAddSyntax));
                    e.Node.ContextMenuStrip = cms;
                }
            }
        }

        /// <summary>
        /// Inserts a Lua block template at the caret. CONDITION, FUNCTIONNAME and VALUE are
        /// placeholders left for the user to replace. For example, "If" inserts "if CONDITION
        /// then", an empty line and "\tend".
        /// </summary>
        private void cmsOnClickAddSyntax(object sender, System.EventArgs e)
        {

            int index = TV_syntax.SelectedNode.Index;
            
            string addedString = "";

            string syntaxName = TV_syntax.SelectedNode.Text;
            // A node text with no case leaves addedString empty, so Text is reassigned unchanged
            // and the caret stays where it was.
            switch (syntaxName)
            {
                case "If":
                    addedString = "if " + "CONDITION" + " then" + Environment.NewLine + Environment.NewLine + "\tend";
                    break;
                case "If_Else":
                    addedString = "if " + "CONDITION" + " then" + Environment.NewLine + Environment.NewLine + "\telse" + Environment.NewLine + Environment.NewLine + "\tend";
                    break;
                case "If_ElseIf":
                    addedString = "if " + "CONDITION" + " then" + Environment.NewLine + Environment.NewLine + "\telseif "+ "CONDITION" +" then" + Environment.NewLine + Environment.NewLine + "\tend";
                    break;
                case "If_ElseIf_Else":
                    addedString = "if " + "CONDITION" + " then" + Environment.NewLine + Environment.NewLine + "\telseif " + "CONDITION" + " then" + Environment.NewLine + Environment.NewLine + "\telse" + Environment.NewLine + Environment.NewLine + "\tend";
                    break;
                case "For":
                    addedString = "for " + "CONDITION" + " do" + Environment.NewLine + Environment.NewLine + "\tend";
                    break;
                case "While":
                    addedString = "while " + "CONDITION" + " do" + Environment.NewLine + Environment.NewLine + "\tend";
                    break;
                case "Repeat":
                    addedString = "repeat" + Environment.NewLine + Environment.NewLine + "until " + "CONDITION";
                    break;
                case "Function":
                    addedString = "function " + "FUNCTIONNAME" + "()" + Environment.NewLine + Environment.NewLine + "\tend";
                    break;
                case "Function_Return":
                    addedString = "function " + "FUNCTIONNAME" + "()" + Environment.NewLine + Environment.NewLine + "\treturn " + "VALUE" + Environment.NewLine + "\tend";
                    break;
                case "Print":
                    addedString = "print(" + "VALUE" + ")" + Environment.NewLine + Environment.NewLine + "\t";
                    break;
            }
   

            int currentCarretIndex = TB_scriptPage_script.SelectionStart;
            // The whole text is replaced, so TextChanged fires and the project copy is updated as
            // it is for typed edits.
            TB_scriptPage_script.Text = TB_scriptPage_script.Text.Insert(currentCarretIndex, addedString);

            TB_scriptPage_script.SelectionStart = (currentCarretIndex) + addedString.Length;

        }

        private void cmsOnClickAddSyntaxNew(object sender, System.EventArgs e)
        {


        }
    }
}
