/*
 * Event data for a document change: the view that caused it and an untyped hint.
 */
using System;

namespace Plux
{
    public delegate void DocumentChangedEventHandler(object sender, DocumentChangedEventArgs e);

    public class DocumentChangedEventArgs:EventArgs {
        public IView Sender;
        public object Hint;

        public DocumentChangedEventArgs() {
        }

    }
}
