/*
 * MenuButton action that shows Runtime.VersionInfo() in a message box titled Plux.NET.
 */
using System;
using Plux;
using System.Windows.Forms;

[Plug("MenuButton.Action"), ParamValue("MenuItem", "About|0.71"), Extension]
public class AboutAction : BaseAction, IAction
{
	public override void Do(object sender, ActionEventArgs args)
	{
		MessageBox.Show(Runtime.VersionInfo(), "Plux.NET");
	}
}
