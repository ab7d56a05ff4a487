/// <summary>
/// The hp and force that one equipment state adds, set by the constructor.
/// </summary>
[System.Serializable]
public class EquipmentValue
{
	public float hp;
	public float force;

	public EquipmentValue( float Hp, float Force, float StateValue0, float StateValue1 )
	{
		hp = Hp;
		force = Force;
	}
}
