/*
 * Draws an on-screen panel of buttons that spawn, remove and throw dice of six kinds, keeping each
 * spawned die in a list for its kind. Start places one six-sided die and loads every button image
 * from Resources. OnGUI then draws the buttons on each GUI pass: an add press clones a prefab at a
 * random spot, and a remove press destroys the newest die of that kind. Either launch button walks
 * all six lists and moves, rotates and pushes every die at random.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class GUIController : MonoBehaviour
{
	public Transform dice20sides;

	public Transform dice12sides;

	public Transform dice10sides;

	public Transform dice8sides;

	public Transform dice6sides;

	public Transform dice4sides;

	/// <summary>
	/// Each list holds spawned Transforms in spawn order; remove buttons pop the last entry, so
	/// each list works as a stack.
	/// </summary>
	public UnityScript.Lang.Array dice20sideArray;

	public UnityScript.Lang.Array dice12sideArray;

	public UnityScript.Lang.Array dice10sideArray;

	public UnityScript.Lang.Array dice8sideArray;

	public UnityScript.Lang.Array dice6sideArray;

	public UnityScript.Lang.Array dice4sideArray;

	/// <summary>
	/// Half-width of the square on the x-z plane where dice are placed, giving positions in
	/// [-value, value].
	/// </summary>
	public float maxValueForRandomPosition;

	/// <summary>
	/// Upper bound of the sideways push per axis; each push has a magnitude between half of this
	/// and all of it.
	/// </summary>
	public float maxValueForRandomMovement;

	public float speed;

	/// <summary>
	/// Negated into the y part of the launch force, so a positive value pulls dice down.
	/// </summary>
	public float gravity;

	public Texture2D image4;

	public GUIContent content4;

	public Texture2D image6;

	public GUIContent content6;

	public Texture2D image8;

	public GUIContent content8;

	public Texture2D image10;

	public GUIContent content10;

	public Texture2D image12;

	public GUIContent content12;

	public Texture2D image20;

	public GUIContent content20;

	public Texture2D image4delete;

	public GUIContent content4delete;

	public Texture2D image6delete;

	public GUIContent content6delete;

	public Texture2D image8delete;

	public GUIContent content8delete;

	public Texture2D image10delete;

	public GUIContent content10delete;

	public Texture2D image12delete;

	public GUIContent content12delete;

	public Texture2D image20delete;

	public GUIContent content20delete;

	public Texture2D imageLaunchDices;

	public GUIContent contentLaunchDices;

	/// <summary>
	/// The lists are created here so they exist before Start adds the first die.
	/// </summary>
	public GUIController()
	{
		dice20sideArray = new UnityScript.Lang.Array();
		dice12sideArray = new UnityScript.Lang.Array();
		dice10sideArray = new UnityScript.Lang.Array();
		dice8sideArray = new UnityScript.Lang.Array();
		dice6sideArray = new UnityScript.Lang.Array();
		dice4sideArray = new UnityScript.Lang.Array();
	}

	public virtual void OnGUI()
	{
		// Button rectangles use grid units: x on a 100-column grid, y on an 80-row grid, and both
		// width and height from the column scale so buttons stay square. On a 1000 by 800 screen
		// this one is at (20, 70) and 90 pixels square. Add buttons fill the two left columns and
		// remove buttons the two right columns.
		if (GUI.Button(new Rect(getWidthPosition((float)2), getHeightPosition((float)7), getWidthPosition((float)9), getWidthPosition((float)9)), content4))
		{
			dice4sideArray.Add(createDice(dice4sides));
		}
		if (GUI.Button(new Rect(getWidthPosition((float)11), getHeightPosition((float)7), getWidthPosition((float)9), getWidthPosition((float)9)), content6))
		{
			dice6sideArray.Add(createDice(dice6sides));
		}
		if (GUI.Button(new Rect(getWidthPosition((float)2), getHeightPosition((float)27), getWidthPosition((float)9), getWidthPosition((float)9)), content8))
		{
			dice8sideArray.Add(createDice(dice8sides));
		}
		if (GUI.Button(new Rect(getWidthPosition((float)11), getHeightPosition((float)27), getWidthPosition((float)9), getWidthPosition((float)9)), content10))
		{
			dice10sideArray.Add(createDice(dice10sides));
		}
		if (GUI.Button(new Rect(getWidthPosition((float)2), getHeightPosition((float)47), getWidthPosition((float)9), getWidthPosition((float)9)), content12))
		{
			dice12sideArray.Add(createDice(dice12sides));
		}
		if (GUI.Button(new Rect(getWidthPosition((float)11), getHeightPosition((float)47), getWidthPosition((float)9), getWidthPosition((float)9)), content20))
		{
			dice20sideArray.Add(createDice(dice20sides));
		}
		// The button is called before the length check, so it is still drawn when the list is
		// empty, and a press then does nothing.
		if (GUI.Button(new Rect(getWidthPosition((float)81), getHeightPosition((float)7), getWidthPosition((float)9), getWidthPosition((float)9)), content4delete) && dice4sideArray.length > 0)
		{
			// Destroys the newest die of this kind, then drops its entry so the list and the scene
			// stay in step.
			Transform dice = dice4sideArray[dice4sideArray.length - 1] as Transform;
			UnityEngine.Object.Destroy(dice.gameObject);
			dice4sideArray.RemoveAt(dice4sideArray.length - 1);
		}
		if (GUI.Button(new Rect(getWidthPosition((float)90), getHeightPosition((float)7), getWidthPosition((float)9), getWidthPosition((float)9)), content6delete) && dice6sideArray.length > 0)
		{
			Transform dice = dice6sideArray[dice6sideArray.length - 1] as Transform;
			UnityEngine.Object.Destroy(dice.gameObject);
			dice6sideArray.RemoveAt(dice6sideArray.length - 1);
		}
		if (GUI.Button(new Rect(getWidthPosition((float)81), getHeightPosition((float)27), getWidthPosition((float)9), getWidthPosition((float)9)), content8delete) && dice8sideArray.length > 0)
		{
			Transform dice = dice8sideArray[dice8sideArray.length - 1] as Transform;
			UnityEngine.Object.Destroy(dice.gameObject);
			dice8sideArray.RemoveAt(dice8sideArray.length - 1);
		}
		if (GUI.Button(new Rect(getWidthPosition((float)90), getHeightPosition((float)27), getWidthPosition((float)9), getWidthPosition((float)9)), content10delete) && dice10sideArray.length > 0)
		{
			Transform dice = dice10sideArray[dice10sideArray.length - 1] as Transform;
			UnityEngine.Object.Destroy(dice.gameObject);
			dice10sideArray.RemoveAt(dice10sideArray.length - 1);
		}
		if (GUI.Button(new Rect(getWidthPosition((float)81), getHeightPosition((float)47), getWidthPosition((float)9), getWidthPosition((float)9)), content12delete) && dice12sideArray.length > 0)
		{
			Transform dice = dice12sideArray[dice12sideArray.length - 1] as Transform;
			UnityEngine.Object.Destroy(dice.gameObject);
			dice12sideArray.RemoveAt(dice12sideArray.length - 1);
		}
		if (GUI.Button(new Rect(getWidthPosition((float)90), getHeightPosition((float)47), getWidthPosition((float)9), getWidthPosition((float)9)), content20delete) && dice20sideArray.length > 0)
		{
			Transform dice = dice20sideArray[dice20sideArray.length - 1] as Transform;
			UnityEngine.Object.Destroy(dice.gameObject);
			dice20sideArray.RemoveAt(dice20sideArray.length - 1);
		}
		// Two launch buttons, one on each side, run the same launch.
		if (GUI.Button(new Rect(getWidthPosition((float)2), getHeightPosition((float)60), getWidthPosition((float)15), getWidthPosition((float)15)), contentLaunchDices))
		{
			launchDices();
		}
		if (GUI.Button(new Rect(getWidthPosition((float)84), getHeightPosition((float)60), getWidthPosition((float)15), getWidthPosition((float)15)), contentLaunchDices))
		{
			launchDices();
		}
	}

	public virtual void Start()
	{
		// The layout grid reads Screen.width and Screen.height on every pass, so it follows the
		// landscape size.
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		float x = generateRandomValue();
		float z = generateRandomValue();
		// The starting die is placed at height 5, below the height 15 used by createDice.
		Transform dice = (Transform)UnityEngine.Object.Instantiate(dice6sides, new Vector3(x, (float)5, z), Quaternion.identity);
		dice6sideArray.Add(dice);
		// Each texture is loaded by name and put into the matching GUIContent; Start only writes
		// the image, so the GUIContent fields must already be set on the component.
		image4 = (Texture2D)Resources.Load("addDice4");
		content4.image = image4;
		image6 = (Texture2D)Resources.Load("addDice6");
		content6.image = image6;
		image8 = (Texture2D)Resources.Load("addDice8");
		content8.image = image8;
		image10 = (Texture2D)Resources.Load("addDice10");
		content10.image = image10;
		image12 = (Texture2D)Resources.Load("addDice12");
		content12.image = image12;
		image20 = (Texture2D)Resources.Load("addDice20");
		content20.image = image20;
		image4delete = (Texture2D)Resources.Load("deleteDice4");
		content4delete.image = image4delete;
		image6delete = (Texture2D)Resources.Load("deleteDice6");
		content6delete.image = image6delete;
		image8delete = (Texture2D)Resources.Load("deleteDice8");
		content8delete.image = image8delete;
		image10delete = (Texture2D)Resources.Load("deleteDice10");
		content10delete.image = image10delete;
		image12delete = (Texture2D)Resources.Load("deleteDice12");
		content12delete.image = image12delete;
		image20delete = (Texture2D)Resources.Load("deleteDice20");
		content20delete.image = image20delete;
		imageLaunchDices = (Texture2D)Resources.Load("launchdices");
		contentLaunchDices.image = imageLaunchDices;
	}

	public virtual void Update()
	{
	}

	/// <summary>
	/// Converts a column on a 100-column grid to pixels; column 11 on a 1280-wide screen gives
	/// 140.8.
	/// </summary>
	public virtual float getWidthPosition(float numColumn)
	{
		return Screen.width * numColumn / 100f;
	}

	/// <summary>
	/// Converts a row on an 80-row grid to pixels; row 60 on a 720-high screen gives 540.
	/// </summary>
	public virtual float getHeightPosition(float numRow)
	{
		return Screen.height * numRow / 80f;
	}

	public virtual float generateRandomValue()
	{
		// Random.Range with floats includes both ends, so values span [-max, max].
		return UnityEngine.Random.Range(-maxValueForRandomPosition, maxValueForRandomPosition);
	}

	public virtual float generateRandomMovement()
	{
		// Picks a sign with even odds, then a magnitude from half the maximum to the maximum; with
		// a maximum of 10, results fall in 5 to 10 or -10 to -5.
		if (UnityEngine.Random.value > 0.5f)
		{
			return UnityEngine.Random.Range(maxValueForRandomMovement / 2f, maxValueForRandomMovement);
		}
		return UnityEngine.Random.Range(-maxValueForRandomMovement / 2f, -maxValueForRandomMovement);
	}

	/// <summary>
	/// Takes any object, coerces it to a UnityEngine.Object when needed and clones it at a random
	/// x-z spot at height 15 with no rotation. Cloning a Transform prefab gives a Transform, which
	/// the remove and launch code read back with as Transform.
	/// </summary>
	public virtual object createDice(object dicePrefabObject)
	{
		object prefab = dicePrefabObject;
		if (!(dicePrefabObject is UnityEngine.Object))
		{
			prefab = Boo.Lang.Runtime.RuntimeServices.Coerce(prefab, typeof(UnityEngine.Object));
		}
		return UnityEngine.Object.Instantiate((UnityEngine.Object)prefab, new Vector3(generateRandomValue(), (float)15, generateRandomValue()), Quaternion.identity);
	}

	public virtual void launchDices()
	{
		launchDices(dice20sideArray);
		launchDices(dice12sideArray);
		launchDices(dice10sideArray);
		launchDices(dice8sideArray);
		launchDices(dice6sideArray);
		launchDices(dice4sideArray);
	}

	public virtual void launchDices(UnityScript.Lang.Array diceArray)
	{
		for (int i = 0; i < diceArray.length; i++)
		{
			// Entries that are not Transforms fail the cast, and destroyed objects compare equal
			// to null through Unity's equality, so both are skipped.
			Transform dice = diceArray[i] as Transform;
			if (dice != null)
			{
				// Three calls in a row: each re-places and re-rotates the die, so only the last
				// placement stays, while the three forces add up until the next physics step.
				launchDicePC(dice);
				launchDicePC(dice);
				launchDicePC(dice);
			}
		}
	}

	public virtual void launchDicePC(Transform dice)
	{
		// Sideways parts are two independent random movements and y is -gravity; the product is
		// scaled by the frame time of the press.
		Vector3 direction = new Vector3(generateRandomMovement(), -gravity, generateRandomMovement());
		// The die is moved by setting its Transform directly, to height 5 inside the random
		// placement square.
		dice.position = new Vector3(generateRandomValue(), (float)5, generateRandomValue());
		dice.rotation = UnityEngine.Random.rotation;
		dice.gameObject.rigidbody.AddForce(direction * speed * Time.deltaTime);
	}

	public virtual void Main()
	{
	}
}
