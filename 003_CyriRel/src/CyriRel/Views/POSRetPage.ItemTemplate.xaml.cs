/*
 * Builds, in code, the row template for the page's item list: each row is a card with a framed
 * image down the left and the name, unit, a selection switch, price and tax percentage in the
 * columns to its right. Every value comes from a binding on the row's data item. The image binding
 * goes through a converter that FindConverter looks up by key, first in the page's resources and
 * then in the application's.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using CyriRel.Helpers;
using Plugin.XamarinFormsSaveOpenPDFPackage;
using ZXing.Net.Mobile.Forms;
using CyriRel.Extensions;

namespace CyriRel.Views
{
    public partial class POSRetPage : ContentPage
    {
        private DataTemplate CreateItemTemplate()
        {
            // The factory lambda runs each time the list realizes a cell, so every row gets its
            // own views and bindings and nothing is shared between rows.
            return new DataTemplate(() =>
            {
                var grid = new Grid
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    Margin = new Thickness(0, 0, 5, 0)
                };
                // Three fixed 50-unit rows make the grid 150 units tall, which leaves room for the
                // 140-unit image frame and fits inside the 170-unit row layout below.
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(50) });
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(50) });
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(50) });
                // Star widths split the space 50:30:20 by proportion: with 300 units free after
                // column spacing, the columns get 150, 90 and 60.
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(50, GridUnitType.Star) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(30, GridUnitType.Star) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(20, GridUnitType.Star) });

                var image = new Image
                {
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Aspect = Aspect.AspectFill
                };
                // The converter reshapes the item's Image value into an image source; if
                // FindConverter returns null, the binding applies no conversion.
                image.SetBinding(Image.SourceProperty, new Binding("Image", converter: FindConverter("Base64ToImageConverter")));

                var imageFrame = new Frame
                {
                    BorderColor = Color.Black,
                    HeightRequest = 140,
                    Content = image
                };
                Grid.SetRow(imageFrame, 0);
                Grid.SetColumn(imageFrame, 0);
                // Spanning all three rows of column 0 keeps the image beside every text line
                // rather than in the first row only.
                Grid.SetRowSpan(imageFrame, 3);
                grid.Children.Add(imageFrame);

                var nameLabel = new Label
                {
                    LineBreakMode = LineBreakMode.WordWrap,
                    TextColor = Color.Black,
                    FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                    FontAttributes = FontAttributes.Bold
                };
                nameLabel.SetBinding(Label.TextProperty, "NameEnglish");
                Grid.SetRow(nameLabel, 0);
                Grid.SetColumn(nameLabel, 1);
                // Spanning columns 1 and 2 gives the name half the width (30 + 20 star units), and
                // word wrap lets long names break within the 50-unit row.
                Grid.SetColumnSpan(nameLabel, 2);
                grid.Children.Add(nameLabel);

                var unitLabel = new Label
                {
                    TextColor = Color.Black,
                    FontSize = Device.GetNamedSize(NamedSize.Default, typeof(Label))
                };
                unitLabel.SetBinding(Label.TextProperty, "UnitNameEnglish");
                Grid.SetRow(unitLabel, 1);
                Grid.SetColumn(unitLabel, 1);
                grid.Children.Add(unitLabel);

                var selectSwitch = new Switch
                {
                    OnColor = Color.LightGreen,
                    ThumbColor = Color.White,
                    ScaleX = 1.6,
                    ScaleY = 1.6
                };
                // Switch.IsToggled binds two-way by default, so flipping the switch writes the new
                // state back to the item's IsChecked.
                selectSwitch.SetBinding(Switch.IsToggledProperty, "IsChecked");

                var switchLayout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    VerticalOptions = LayoutOptions.CenterAndExpand
                };
                switchLayout.Children.Add(selectSwitch);
                Grid.SetRow(switchLayout, 1);
                Grid.SetColumn(switchLayout, 2);
                grid.Children.Add(switchLayout);

                var priceLabel = new Label
                {
                    TextColor = Color.Green,
                    FontSize = Device.GetNamedSize(NamedSize.Default, typeof(Label))
                };
                priceLabel.SetBinding(Label.TextProperty, "Price");
                Grid.SetRow(priceLabel, 2);
                Grid.SetColumn(priceLabel, 1);
                grid.Children.Add(priceLabel);

                var taxLabel = new Label
                {
                    TextColor = Color.Green,
                    FontSize = Device.GetNamedSize(NamedSize.Default, typeof(Label))
                };
                taxLabel.SetBinding(Label.TextProperty, "Tax");

                var percentLabel = new Label
                {
                    Text = "%",
                    TextColor = Color.Green,
                    FontSize = Device.GetNamedSize(NamedSize.Default, typeof(Label))
                };

                // Zero spacing puts the "%" label directly after the tax value, so a tax of 15
                // reads as "15%".
                var taxLayout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Spacing = 0
                };
                taxLayout.Children.Add(taxLabel);
                taxLayout.Children.Add(percentLabel);
                Grid.SetRow(taxLayout, 2);
                Grid.SetColumn(taxLayout, 2);
                grid.Children.Add(taxLayout);

                var innerLayout = new StackLayout();
                innerLayout.Children.Add(grid);

                var cardFrame = new Frame
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Padding = new Thickness(1),
                    Margin = new Thickness(2),
                    HasShadow = true,
                    Content = innerLayout
                };

                var rowLayout = new StackLayout
                {
                    Orientation = StackOrientation.Vertical,
                    HeightRequest = 170,
                    Margin = new Thickness(2, 5, 2, 5),
                    BackgroundColor = Color.LightGray
                };
                rowLayout.Children.Add(cardFrame);

                // The grid is nested in a shadowed frame inside a light gray stack whose margins
                // leave a gray border around each card.
                return new ViewCell { View = rowLayout };
            });
        }

        /// <summary>
        /// Page resources are checked first, so a page entry hides an application entry with the
        /// same key. The `as` cast yields null when the value found is not an IValueConverter. A
        /// non-converter page entry returns null at once, without looking in the application's
        /// resources.
        /// </summary>
        private IValueConverter FindConverter(string key)
        {
            object value;
            if (Resources != null && Resources.TryGetValue(key, out value))
                return value as IValueConverter;
            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return value as IValueConverter;
            return null;
        }
    }
}
