// Namespaces that the parts import and that hold nothing they use.
namespace TaleWorlds.Core.ViewModelCollection.Input { }
namespace TaleWorlds.MountAndBlade.ViewModelCollection.FaceGenerator.CharacterCreationStageHandler { }
namespace TaleWorlds.MountAndBlade.ViewModelCollection.KillNotificationItem { }
namespace TaleWorlds.MountAndBlade.ViewModelCollection.Options { }
namespace TaleWorlds.MountAndBlade.ViewModelCollection.Tutorial { }
