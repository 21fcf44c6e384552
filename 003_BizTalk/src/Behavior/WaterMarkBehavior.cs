using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using BizTalk.Controls;
using Microsoft.Xaml.Behaviors;
using System.Globalization;
using System.Windows.Documents;
using System.Windows.Media;

namespace BizTalk.Behavior
{
  /// <summary>
  /// Watermark 텍스트 변경 처리(Not In Used)
  /// </summary>
  public partial class WaterMarkBehavior : Microsoft.Xaml.Behaviors.Behavior<FrameworkElement>
  {
    /// <summary>
    /// Static and mutable, so a change here applies to every watermark.
    /// </summary>
    private static double angle = 3;
    private static double opacity = 0.05;

    /// <summary>
    /// Typed as WaterMarkTexts rather than text; each change runs WaterMarkTextsPropertyChanged.
    /// </summary>
    public static readonly DependencyProperty WaterMarkTextsProperty = DependencyProperty.RegisterAttached(
      "WaterMarkTexts",
      typeof( WaterMarkTexts ),
      typeof( WaterMarkBehavior ),
      new FrameworkPropertyMetadata( default( WaterMarkTexts ), WaterMarkTextsPropertyChanged ) );

    /// <summary>
    /// Defaults to true, so the watermark is on unless turned off.
    /// </summary>
    public static readonly DependencyProperty IsEnableWarterMarkProperty = DependencyProperty.RegisterAttached(
      "IsEnableWarterMark",
      typeof( bool ),
      typeof( WaterMarkBehavior ),
      new FrameworkPropertyMetadata( true, IsEnableWarterMarkPropertyChanged ) );

    /// <summary>
    /// The watermark of the element is drawn anew with its texts.
    /// </summary>
    private static void WaterMarkTextsPropertyChanged( DependencyObject d, DependencyPropertyChangedEventArgs e )
    {
      UpdateWaterMark( d as FrameworkElement );
    }

    /// <summary>
    /// The watermark of the element is shown or taken away.
    /// </summary>
    private static void IsEnableWarterMarkPropertyChanged( DependencyObject d, DependencyPropertyChangedEventArgs e )
    {
      UpdateWaterMark( d as FrameworkElement );
    }

    /// <summary>
    /// Puts the watermark on the element's adorner layer when it is enabled and has texts, and
    /// takes the one it had away; an element not loaded yet gets it once it is.
    /// </summary>
    private static void UpdateWaterMark( FrameworkElement element )
    {
      if ( element == null )
        return;

      element.Loaded -= Element_Loaded;
      AdornerLayer layer = AdornerLayer.GetAdornerLayer( element );
      if ( layer == null )
      {
        if ( !element.IsLoaded )
          element.Loaded += Element_Loaded;
        return;
      }

      foreach ( Adorner adorner in layer.GetAdorners( element ) ?? new Adorner[ 0 ] )
        if ( adorner is WaterMarkAdorner )
          layer.Remove( adorner );

      var texts = element.GetValue( WaterMarkTextsProperty ) as WaterMarkTexts;
      if ( ( bool )element.GetValue( IsEnableWarterMarkProperty ) && texts != null && texts.Texts.Count > 0 )
        layer.Add( new WaterMarkAdorner( element, string.Join( "  ", texts.Texts ) ) );
    }

    private static void Element_Loaded( object sender, RoutedEventArgs e )
    {
      UpdateWaterMark( ( FrameworkElement )sender );
    }

    /// <summary>
    /// Draws the text over the whole element, in rows tilted by the angle, faint with the opacity,
    /// and lets every click through.
    /// </summary>
    private class WaterMarkAdorner : Adorner
    {
      private readonly string _text;

      public WaterMarkAdorner( UIElement adornedElement, string text ) : base( adornedElement )
      {
        _text = text;
        IsHitTestVisible = false;
      }

      protected override void OnRender( DrawingContext drawingContext )
      {
        Size size = AdornedElement.RenderSize;
        var formattedText = new FormattedText( _text, CultureInfo.CurrentUICulture, FlowDirection.LeftToRight,
          new Typeface( SystemFonts.MessageFontFamily, FontStyles.Normal, FontWeights.Normal, FontStretches.Normal ),
          SystemFonts.MessageFontSize, Brushes.Black, VisualTreeHelper.GetDpi( this ).PixelsPerDip );

        double stepX = formattedText.Width + formattedText.Height * 4;
        double stepY = formattedText.Height * 4;
        drawingContext.PushClip( new RectangleGeometry( new Rect( size ) ) );
        drawingContext.PushOpacity( opacity );
        drawingContext.PushTransform( new RotateTransform( -angle, size.Width / 2, size.Height / 2 ) );
        // Past the edges, so that the tilted rows still cover the corners.
        for ( double y = -size.Height / 2; y < size.Height * 1.5; y += stepY )
          for ( double x = -size.Width / 2; x < size.Width * 1.5; x += stepX )
            drawingContext.DrawText( formattedText, new Point( x, y ) );
        drawingContext.Pop();
        drawingContext.Pop();
        drawingContext.Pop();
      }
    }
  }
}
