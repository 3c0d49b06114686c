/*
 * MenuButton action whose Do calls Runtime.Shutdown, like the form's Shutdown menu item.
 */
using System;
using Plux;

[Extension, Plug("MenuButton.Action"), ParamValue("MenuItem", "Shutdown|0.6##shutdown.ico")]
public class ShutdownAction : BaseAction, IAction
{
	public override void Do(object sender, ActionEventArgs args)
	{
		Runtime.Shutdown();
	}
}
