/*
 * A Label drawn with the FontAwesome font that displays one icon glyph chosen by a FontIconType
 * value.
 */
namespace GALBEFEN.Karate.Mobile.Shared.Controls
{
    using Xamarin.Forms;

    public class IconLabel : Label
    {
        public const string Typeface = "FontAwesome";

        /// <summary>
        /// The change callback sends values that arrive through the bindable property, for example
        /// from a binding, back through the FontIcon setter. That way Text is updated whichever way
        /// the icon is set.
        /// </summary>
        public static BindableProperty FontIconProperty =
            BindableProperty.Create("FontIcon",
                    typeof(FontIconType?),
                    typeof(IconLabel),
                    null,
                    BindingMode.OneWay, null,
                    HandleFontIconChanged
                    );

        public FontIconType? FontIcon
        {
            get => (FontIconType?)GetValue(FontIconProperty);
            set
            {
                OnPropertyChanged("FontIcon");
                // The enum's numeric value is used as a single UTF-16 character code, which the
                // icon font draws as the glyph.
                Text = ((char)value).ToString();
                SetValue(FontIconProperty, value);
            }
        }

        public IconLabel()
        {
            FontFamily = Typeface;
        }

        private static void HandleFontIconChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (oldValue != newValue && newValue is FontIconType)
            {
                ((IconLabel)bindable).FontIcon = (FontIconType)newValue;
            }
        }
    }
}
