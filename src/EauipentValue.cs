[System.Serializable]
public class EauipentValue
{
	public float hp;
	public float force;

	public EauipentValue( float Hp, float Force, float StateValue0, float StateValue1 )
	{
		hp = Hp;
		force = Force;
	}
}
