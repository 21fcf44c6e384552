/*
 * Reaches WPF's internal TextEditor and ITextContainer types through reflection, looking them up
 * by name in the assembly that holds TextBoxBase. The reflection fields are static and shared by
 * every instance, while each instance keeps its own editor object and TextSelection.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Threading;

namespace BizTalk.Behavior
{
  public class TextEditorWrapper
  {
    /// <summary>
    /// Assembly.GetType returns null, not an exception, when no type has that name.
    /// </summary>
    private static readonly Type _textEditorType = typeof( TextBoxBase ).Assembly.GetType( "System.Windows.Documents.TextEditor" );
    private static readonly PropertyInfo _isReadOnlyProp;
    private static readonly PropertyInfo _textViewProp;
    private static readonly MethodInfo _registerMethod;

    private static readonly Type _textContainerType =
      typeof( TextBoxBase ).Assembly.GetType( "System.Windows.Documents.ITextContainer" );

    private static readonly PropertyInfo _textContainerTextViewProp;
    private static readonly PropertyInfo _textContainerProp;
    private readonly object _editor;
    private TextSelection _textSelection;
  }
}
