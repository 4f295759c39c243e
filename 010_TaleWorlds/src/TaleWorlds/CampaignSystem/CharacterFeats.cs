/*
 * Holds a character's feat values keyed by FeatObject and loads them from XML. Deserialize first
 * resets the values with Initialize, then reads the child nodes in two passes: the first pass
 * reads any node with an id attribute, and the second pass reads every non-comment node. The
 * second pass takes the feat id from the tag name or, for a tag named feat, from its id attribute.
 * Ids that the object manager does not resolve are skipped.
 */
using System;
using System.Xml;
using TaleWorlds.CampaignSystem.SandBox.GameComponents;
using TaleWorlds.Core;
using TaleWorlds.ObjectSystem;
using TaleWorlds.SaveSystem;

namespace TaleWorlds.CampaignSystem
{
	public class CharacterFeats : PropertyOwner<FeatObject>
	{
		public CharacterFeats()
		{
		}

		public CharacterFeats(CharacterFeats feats) : base(feats)
		{
		}

		public override void Deserialize(MBObjectManager objectManager, XmlNode node)
		{
			Initialize();
			foreach (XmlNode xmlNode in node.ChildNodes)
			{
				// Children named by their own tag carry no "id"; the second pass reads them.
				if (xmlNode.NodeType != XmlNodeType.Comment && xmlNode.Attributes["id"] != null)
				{
					XmlAttributeCollection attributes = xmlNode.Attributes;
					string featId = attributes["id"].Value;
					string valueText = attributes["value"]?.Value;
					FeatObject feat = Game.Current.ObjectManager.GetObject<FeatObject>(featId);
					if (feat != null)
					{
						int featValue = ((valueText != null) ? Convert.ToInt32(valueText) : 0);
						SetPropertyValue(feat, featValue);
					}
				}
			}
			foreach (XmlNode childNode in node.ChildNodes)
			{
				if (childNode.NodeType != XmlNodeType.Comment)
				{
					string featId = childNode.Name;
					int featValue = 0;
					// A feat tag without an id leaves featId null, so that node is skipped.
					if (featId == "feat")
					{
						featId = null;
						if (childNode.Attributes != null)
						{
							XmlAttribute idAttribute = childNode.Attributes["id"];
							if (idAttribute != null)
							{
								featId = idAttribute.InnerText;
							}
						}
					}
					if (featId != null)
					{
						FeatObject feat = Game.Current.ObjectManager.GetObject<FeatObject>(featId);
						if (feat != null)
						{
							// A missing value attribute keeps featValue at 0, so a node such as
							// <x/> still sets feat x to 0.
							XmlAttribute valueAttribute = childNode.Attributes["value"];
							if (valueAttribute != null)
							{
								string valueText = valueAttribute.Value;
								featValue = ((valueText != null) ? Convert.ToInt32(valueText) : 0);
							}
							SetPropertyValue(feat, featValue);
						}
					}
				}
			}
		}
	}
}
