/*
 * Contract for types that write and read their own state through a Serializer.
 */
namespace jet.engine.help.Data
{
	public interface ISerializer
	{
		void Save(Serializer serializer);
		void Load(Serializer serializer);
	}
}
