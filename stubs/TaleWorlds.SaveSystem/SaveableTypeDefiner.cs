// Stand-in for the base of a module's saveable type definer: the classes and containers it defines
// in the save definitions, under save ids counted from its base id.
using System;
using TaleWorlds.SaveSystem.Definition;

namespace TaleWorlds.SaveSystem
{
    public abstract class SaveableTypeDefiner
    {
        private readonly int _saveBaseId;

        private DefinitionContext _definitionContext;

        protected SaveableTypeDefiner(int saveBaseId)
        {
            _saveBaseId = saveBaseId;
        }

        internal void Initialize(DefinitionContext definitionContext)
        {
            _definitionContext = definitionContext;
            DefineClassTypes();
            DefineContainerDefinitions();
        }

        protected virtual void DefineClassTypes()
        {
        }

        protected virtual void DefineContainerDefinitions()
        {
        }

        protected void AddClassDefinition(Type type, int saveId)
        {
            _definitionContext.AddTypeDefinition(new TypeDefinition(type, _saveBaseId + saveId));
        }

        protected void ConstructContainerDefinition(Type type)
        {
            _definitionContext.ConstructContainerDefinition(type);
        }
    }
}
