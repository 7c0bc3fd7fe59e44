using CyriRel.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CyriRel.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class POSOrder : ContentPage
    {
        bool isLoad = false;
        bool isVisible = false;
        public POSOrder()
        {           
            InitializeComponent();
            ChangeGirdSize();
            posLines.ItemTemplate = new DataTemplate(() =>
            {
                Grid grid = new Grid
                {
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    BackgroundColor = Color.Transparent,
                    RowSpacing = 0,
                    ColumnSpacing = 0,
                    Padding = new Thickness(10),
                    RowDefinitions =
                        {
                            new RowDefinition { Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("45")},

                        },
                    ColumnDefinitions =
                        {
                            new ColumnDefinition() { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("5") },
                            new ColumnDefinition() { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("60*") },
                            new ColumnDefinition() { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("45") },
                            new ColumnDefinition() { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("60") },
                            new ColumnDefinition() { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("0") },
                            new ColumnDefinition() { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("0") },
                            new ColumnDefinition() { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("0") },
                            new ColumnDefinition() { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("0") },
                            new ColumnDefinition() { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("0") },
                            new ColumnDefinition() { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("0") }
                        }
                };

                Label tlbItemFullName = new Label
                {
                    TextColor = Color.Black,
                    FontAttributes = FontAttributes.Bold,
                    Text = ""
                };
                tlbItemFullName.SetDynamicResource(Label.StyleProperty, "headerTablet");
                grid.Children.Add(tlbItemFullName, 0, 0);

                Label tlbItemFullNameValue = new Label();
                tlbItemFullNameValue.SetBinding(Label.TextProperty, "ItemFullName");
                tlbItemFullNameValue.SetDynamicResource(Label.StyleProperty, "detailTablet");
                tlbItemFullNameValue.SetBinding(Label.FontSizeProperty, "DetailTabletSize");
                grid.Children.Add(tlbItemFullNameValue, 1, 0);

                Label tlbQtyValue = new Label();
                tlbQtyValue.SetBinding(Label.TextProperty, "Qty");
                tlbQtyValue.SetDynamicResource(Label.StyleProperty, "detailTablet");
                tlbQtyValue.SetBinding(Label.FontSizeProperty, "DetailTabletSize");
                grid.Children.Add(tlbQtyValue, 2, 0);

                Label tlbPriceValue = new Label();
                tlbPriceValue.SetBinding(Label.TextProperty, "Price");
                tlbPriceValue.SetDynamicResource(Label.StyleProperty, "detailTablet");
                tlbPriceValue.SetBinding(Label.FontSizeProperty, "DetailTabletSize");
                grid.Children.Add(tlbPriceValue, 3, 0);

                Label tlbItemUnitIdValue = new Label();
                tlbItemUnitIdValue.SetBinding(Label.TextProperty, "ItemUnitId");
                tlbItemUnitIdValue.SetDynamicResource(Label.StyleProperty, "detailTablet");
                grid.Children.Add(tlbItemUnitIdValue, 4, 0);

                Label tlbUnitIdValue = new Label();
                tlbUnitIdValue.SetBinding(Label.TextProperty, "UnitId");
                tlbUnitIdValue.SetDynamicResource(Label.StyleProperty, "detailTablet");
                grid.Children.Add(tlbUnitIdValue, 5, 0);

                Label tlbTaxValue = new Label();
                tlbTaxValue.SetBinding(Label.TextProperty, "Tax");
                tlbTaxValue.SetDynamicResource(Label.StyleProperty, "detailTablet");
                grid.Children.Add(tlbTaxValue, 6, 0);

                Label tlbPriceIncludeTaxValue = new Label();
                tlbPriceIncludeTaxValue.SetBinding(Label.TextProperty, "PriceIncludeTax");
                tlbPriceIncludeTaxValue.SetDynamicResource(Label.StyleProperty, "detailTablet");
                grid.Children.Add(tlbPriceIncludeTaxValue, 7, 0);

                Label tlbConvertionRateValue = new Label();
                tlbConvertionRateValue.SetBinding(Label.TextProperty, "ConvertionRate");
                tlbConvertionRateValue.SetDynamicResource(Label.StyleProperty, "detailTablet");
                grid.Children.Add(tlbConvertionRateValue, 8, 0);

                Label tlbItemCodeValue = new Label();
                tlbItemCodeValue.SetBinding(Label.TextProperty, "ItemCode");
                tlbItemCodeValue.SetDynamicResource(Label.StyleProperty, "ItemCode");
                grid.Children.Add(tlbItemCodeValue, 9, 0);
                return new ViewCell { View = grid };
            });

        }



        void ChangeGirdSize()
        {
            grplistItem.WidthRequest = Application.Current.MainPage.Width - (Application.Current.MainPage.Width / 2.4);
            if (Device.RuntimePlatform == Device.UWP) grdResult.WidthRequest = Application.Current.MainPage.Width - (Application.Current.MainPage.Width / 2.4) + Application.Current.MainPage.Width / 2;
        }
    }
}
