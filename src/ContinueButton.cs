/*
 * Closes the ScorePresenter given to Init when clicked; Init must run before the first click.
 */
namespace Dalnoren
{
    public class ContinueButton : AutoButton
    {
        private ScorePresenter _presenter;

        public void Init(ScorePresenter presenter)
        {
            _presenter = presenter;
        }


        protected override void OnClick()
        {
            _presenter.Close();
        }
    }
}
