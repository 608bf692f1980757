/*
 * Provides disposable scopes, meant for a using block, that each change one Graphics setting in
 * the constructor and put back the value saved there when disposed. Each scope restores exactly
 * what it captured, so nested scopes on one Graphics must be disposed innermost first or an older
 * value gets reapplied.
 */
namespace Office2007Renderer
{
    public class UseAntiAlias: System.IDisposable
    {
        private System.Drawing.Graphics _graphics;
        private System.Drawing.Drawing2D.SmoothingMode _oldMode;

        public UseAntiAlias(System.Drawing.Graphics g)
        {
            _graphics = g;
            _oldMode = _graphics.SmoothingMode;
            _graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
        }

        public void Dispose()
        {
            _graphics.SmoothingMode = _oldMode;
        }
    }
    public class UseClearTypeGridFit: System.IDisposable
    {
        private System.Drawing.Graphics _graphics;
        private System.Drawing.Text.TextRenderingHint
            _oldHint;

        public UseClearTypeGridFit(System.Drawing.Graphics g)
        {
            _graphics = g;
            _oldHint =
                _graphics.TextRenderingHint;
            _graphics.TextRenderingHint =
                System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
        }

        public void Dispose()
        {
            _graphics.TextRenderingHint =
                _oldHint;
        }
    }
    public class UseClipping: System.IDisposable
    {
        private System.Drawing.Graphics _graphics;
        private System.Drawing.Region _oldClip;

        public UseClipping(System.Drawing.Graphics g,
                           System.Drawing.Drawing2D.GraphicsPath path)
        {
            _graphics = g;
            // The Clip getter hands back a new Region that this scope then owns; Dispose reapplies
            // it and then releases it.
            _oldClip = g.Clip;

            System.Drawing.Region newRegion =
                _oldClip.Clone();
            // Intersecting with the current clip means the scope can only narrow the drawable
            // area, never widen it beyond an enclosing clip.
            newRegion.Intersect(path);
            // The setter copies the region, so this one is released at once.
            _graphics.Clip = newRegion;
            newRegion.Dispose();
        }

        public UseClipping(System.Drawing.Graphics g, System.Drawing.Region region)
        {
            _graphics = g;
            _oldClip = g.Clip;

            System.Drawing.Region newRegion =
                _oldClip.Clone();
            newRegion.Intersect(region);
            _graphics.Clip = newRegion;
            newRegion.Dispose();
        }

        public void Dispose()
        {
            _graphics.Clip = _oldClip;
            _oldClip.Dispose();
        }
    }
}
