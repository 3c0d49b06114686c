/*
 * MenuButton action whose Do shows a plain "Help" message box when invoked.
 */
using System;
using Plux;
using System.Windows.Forms;

[Plug("MenuButton.Action"), ParamValue("MenuItem", "Help|0.7##help.ico"), Extension]
public class HelpAction : BaseAction, IAction
{
	public override void Do(object sender, ActionEventArgs args)
	{
		MessageBox.Show("Help");
	}
}
