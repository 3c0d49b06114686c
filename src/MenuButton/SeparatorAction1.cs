/*
 * MenuItem value has nothing before the bar; Do inherits BaseAction's no-op.
 */
using System;
using Plux;

[Extension, Plug("MenuButton.Action"), ParamValue("MenuItem", "|0.59")]
public class SeparatorAction1 : BaseAction, IAction
{
}
