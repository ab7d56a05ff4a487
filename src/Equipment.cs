/*
 * On Awake, takes the character type from playerProperty when one is assigned and maps Rabbit,
 * Lion and Crocodile to 0, 1 and 2. It reads that character's level from ZGameClass and shows the
 * texture for that level. It also adds that level's hp and force bonus to playerProperty. The
 * level indexes both arrays, so each needs more entries than the highest level.
 */
using UnityEngine;

public class Equipment : MonoBehaviour
{
    public PlayersProperty playerProperty;
    public PlayerType playerType;
    public int showCount;
    public MeshRenderer shwoMesh;
    public Texture2D[] showTextrue;
    public EquipmentValue[] eauipentValue;


    void Awake()
    {
        // Any type not listed below keeps index 0.
        int showPlayerIndext = 0;
        if (playerProperty != null)
        {
            playerType = playerProperty.playerType;
        }
        switch (playerType)
        {
            case PlayerType.Rabbit:
                showPlayerIndext = 0;
                break;
            case PlayerType.Lion:
                showPlayerIndext = 1;
                break;
            case PlayerType.Crocodile:
                showPlayerIndext = 2;
                break;
        }
        showCount = ZGameClass.GetPlayerLevel(showPlayerIndext);
        SetShowCount(showCount);
        if (playerProperty != null)
        {
            playerProperty.maxHp += eauipentValue[showCount].hp;
            playerProperty.power += eauipentValue[showCount].force;
        }
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void SetShowCount(int State)
    {
        // Reading material gives this renderer its own material instance, so other meshes keep
        // their texture.
        shwoMesh.material.mainTexture = showTextrue[State];
        showCount = State;
    }
}
