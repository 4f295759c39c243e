/*
 * A category button in the armory skin list whose icon sprite is looked up by its CategoryType.
 * The IconWidget and CategoryType setters both call UpdateIcon on change, so the icon is resolved
 * as soon as both are bound, in either order. CategoryName and CategoryIndex are only stored and
 * announced here. The skin panel widget reads them when this category is selected.
 */
using TaleWorlds.GauntletUI;
using TaleWorlds.GauntletUI.BaseTypes;
using TaleWorlds.GauntletUI.ExtraWidgets;
using TaleWorlds.GauntletUI.PrefabSystem;
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.GauntletUI.Widgets.Multiplayer.Lobby
{
    public class MultiplayerLobbyArmoryClassSkinCategoryWidget : ButtonWidget
    {
        private Widget _iconWidget;
        private string _categoryType;
        private string _categoryName;
        private int _categoryIndex;

        public MultiplayerLobbyArmoryClassSkinCategoryWidget(UIContext context)
            : base(context)
        {
        }

        private void UpdateIcon()
        {
            // Until a category type and an icon widget are both present nothing is looked up, and
            // any earlier sprite stays in place.
            if (string.IsNullOrEmpty(CategoryType) || IconWidget is null)
            {
                return;
            }

            var spriteData = Context.SpriteData;
            var categorySprite = spriteData.GetSprite($"MPLobby\\Armory\\SkinCategories\\{CategoryType}");
            // The sprite is looked up first among the armory skin category sprites. If none exists
            // under that name, the class loadout item icons are tried. If both lookups return
            // null, the icon's sprite is set to null.
            if (categorySprite is null)
            {
                categorySprite = spriteData.GetSprite($"MPClassLoadout\\ItemIcons\\{CategoryType}");
            }

            IconWidget.Sprite = categorySprite;
        }

        [DataSourceProperty]
        public Widget IconWidget
        {
            get => _iconWidget;
            set
            {
                if (value != _iconWidget)
                {
                    _iconWidget = value;
                    OnPropertyChanged(value, nameof(IconWidget));
                    UpdateIcon();
                }
            }
        }

        [DataSourceProperty]
        public string CategoryType
        {
            get => _categoryType;
            set
            {
                if (value != _categoryType)
                {
                    _categoryType = value;
                    OnPropertyChanged(value, nameof(CategoryType));
                    UpdateIcon();
                }
            }
        }

        [DataSourceProperty]
        public string CategoryName
        {
            get => _categoryName;
            set
            {
                if (value != _categoryName)
                {
                    _categoryName = value;
                    OnPropertyChanged(value, nameof(CategoryName));
                }
            }
        }

        [DataSourceProperty]
        public int CategoryIndex
        {
            get => _categoryIndex;
            set
            {
                if (value != _categoryIndex)
                {
                    _categoryIndex = value;
                    OnPropertyChanged(value, nameof(CategoryIndex));
                }
            }
        }
    }
}
