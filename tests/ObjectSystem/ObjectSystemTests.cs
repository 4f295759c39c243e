/*
 * Checks two object-system basics without a campaign session. An object deserialized from an XML
 * element takes that element's id as its string id and its name. A GUID written by its basic-type
 * serializer reads back unchanged from the writer's data.
 */
using System.Xml;
using TaleWorlds.Library;
using TaleWorlds.ObjectSystem;
using TaleWorlds.SaveSystem.Definition;
using Xunit;

namespace Tests.ObjectSystem
{
    public class ObjectSystemTests
    {
        [Fact]
        public void DeserializeReadsTheIdThatNamesTheObject()
        {
            XmlDocument document = new XmlDocument();
            document.LoadXml("<Item id=\"sword\"/>");
            MBObjectBase obj = new MBObjectBase();

            obj.Deserialize(null, document.DocumentElement);

            Assert.True(obj.IsInitialized);
            Assert.Equal("sword", obj.StringId);
            Assert.Equal("sword", obj.GetName().ToString());
        }

        [Fact]
        public void GuidSerializerReadsBackWhatItWrote()
        {
            IBasicTypeSerializer serializer = new MBGUIDBasicTypeSerializer();
            BinaryWriter writer = new BinaryWriter();

            // 4000000007 is above int.MaxValue, so the round trip also covers a value that needs
            // the unsigned range.
            serializer.Serialize(writer, new MBGUID(4000000007u));
            object read = serializer.Deserialize(new BinaryReader(writer.Data));

            Assert.Equal(4000000007u, ((MBGUID)read).InternalValue);
        }
    }
}
