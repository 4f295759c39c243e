// Stand-in for the widgets of TaleWorlds.MountAndBlade.GauntletUI.Widgets.Order that the generated screens create (OrderSiegeDeploymentScreenWidget, OrderSiegeMachineItemWidget): their properties, each set raising PropertyChanged.
using TaleWorlds.GauntletUI;
using TaleWorlds.GauntletUI.BaseTypes;

namespace TaleWorlds.MountAndBlade.GauntletUI.Widgets.Order
{
    public class OrderSiegeDeploymentScreenWidget : Widget
    {
        public OrderSiegeDeploymentScreenWidget(UIContext context) : base(context)
        {
        }

        public Widget DeploymentListPanel { get => GetValue<Widget>(); set => SetValue(value); }
    }

    public class OrderSiegeMachineItemWidget : ButtonWidget
    {
        public OrderSiegeMachineItemWidget(UIContext context) : base(context)
        {
        }

        public string MachineClass { get => GetValue<string>(); set => SetValue(value); }

        public int RemainingCount { get => GetValue<int>(); set => SetValue(value); }

        public Widget MachineIconWidget { get => GetValue<Widget>(); set => SetValue(value); }

        public Widget RemainingCountWidget { get => GetValue<Widget>(); set => SetValue(value); }
    }
}
