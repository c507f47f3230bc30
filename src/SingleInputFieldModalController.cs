using TMPro;

/// <summary>
/// The one-line text modal. OK stays disabled while the text is shorter than the model's minimum;
/// the back button and a tap on the scrim count as Cancel.
/// </summary>
public class SingleInputFieldModalController : ModalController<InputFieldModalModel>
{
	public TextMeshProUGUI headerText;
	public TMP_InputField inputField;
	public TextMeshProUGUI placeholderText;
	public DarkenButton okButton;
	public DarkenButton cancelButton;

	public override SceneModel DebugSceneModel()
	{
		return new InputFieldModalModel {
			headerText = "DEBUG",
			defaultInputFieldText = string.Empty,
			characterLimit = 16,
			minimumCharacters = 1,
			okAction = delegate { Singleton<ModalManager>.instance.PopModal(); },
			cancelAction = delegate { Singleton<ModalManager>.instance.PopModal(); }
		};
	}

	public override System.Collections.IEnumerator SetupLayout()
	{
		headerText.text = model.headerText;
		placeholderText.text = model.placeholderText;
		inputField.characterLimit = model.characterLimit;
		inputField.text = model.defaultInputFieldText ?? string.Empty;
		inputField.onValueChanged.AddListener(OnTextChanged);
		OnTextChanged(inputField.text);

		okButton.Setup(delegate { model.okAction(); });
		cancelButton.Setup(delegate { model.cancelAction(); });
		yield break;
	}

	private void OnTextChanged(string text)
	{
		okButton.Disabled = text.Length < model.minimumCharacters;
	}

	public override void OnScrimPressedCallback()
	{
		model.cancelAction();
	}

	public override void BackButtonCallback()
	{
		model.cancelAction();
	}
}
