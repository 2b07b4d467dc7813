namespace MapUpdater.forms
{
    /// <summary>
    /// 通常画面の基底フォーム. タイトル、ヘルプ、最小化ボタンと Execute は FormButton2 と同じで、
    /// 各画面のデザイナーが背景を B001 にします.
    /// </summary>
    public class FormButton1 : FormButton2
    {
    }
}
