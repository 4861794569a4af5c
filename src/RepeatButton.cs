/*
 * Asks the ScorePresenter given to Init to restart the level when clicked, so Init must come
 * first.
 */
namespace Dalnoren
{
    public class RepeatButton : AutoButton
    {
        private ScorePresenter _presenter;
        
        public void Init(ScorePresenter presenter)
        {
            _presenter = presenter;
        }

        protected override void OnClick()
        {
            _presenter.RestartLevel();
        }
    }
}
