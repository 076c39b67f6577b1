/*
 * Unit tests for the KsAPI image, undo/redo and property display helpers, run one at a time
 * because of the assembly attribute. Each test builds its own small bitmaps or managers and checks
 * exact pixel colours or counter values. The undo tests share the static Counter.Value, so each
 * one resets it before starting.
 */
using System.ComponentModel;
using System.Drawing;
using KsAPI;
using KsAPI.KsGarphics;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace KsMapEditor.Tests
{
	public class KsImageTests
	{
		// 左半分が赤、右半分が青の 4x2 画像
		static Bitmap RedBlue()
		{
			Bitmap bmp = new Bitmap(4, 2);
			for (int y = 0; y < 2; y++)
				for (int x = 0; x < 4; x++)
					bmp.SetPixel(x, y, x < 2 ? Color.Red : Color.Blue);
			return bmp;
		}

		[Fact]
		public void CropTakesTheSourceRegion()
		{
			// The 2x2 region starting at x = 2 covers only the blue half of the 4x2 source.
			KsImage image = new KsImage(RedBlue(), new Rectangle(2, 0, 2, 2));
			Assert.Equal(new Size(2, 2), image.Image.Size);
			Assert.Equal(Color.Blue.ToArgb(), image.Image.GetPixel(0, 0).ToArgb());
		}

		[Fact]
		public void CopyAndLockCopyPlaceTheRegionWithoutScaling()
		{
			KsImage dst = new KsImage(4, 2);
			// This copies the blue one-column strip at x = 2 to x = 0. LockCopy then puts the red
			// column 0 at x = 3 between Lock and Unlock, and column 1, which nothing writes, stays
			// transparent.
			dst.Copy(RedBlue(), 0, 0, 2, 0, 1, 2);
			dst.Lock();
			dst.LockCopy(new KsImage(RedBlue()), 3, 0, 0, 0, 1, 2);
			dst.Unlock();
			Assert.Equal(Color.Blue.ToArgb(), dst.Image.GetPixel(0, 1).ToArgb());
			Assert.Equal(0, dst.Image.GetPixel(1, 1).A);
			Assert.Equal(Color.Red.ToArgb(), dst.Image.GetPixel(3, 1).ToArgb());
		}

		[Fact]
		public void FlippedDrawMirrorsLeftToRightOrTopToBottom()
		{
			KsImage image = new KsImage(RedBlue());
			Bitmap dst = new Bitmap(4, 4);
			using (Graphics g = Graphics.FromImage(dst))
				image.Draw(g, 0, 0, ksFlipType.FlipY);
			Assert.Equal(Color.Blue.ToArgb(), dst.GetPixel(0, 0).ToArgb());
			Assert.Equal(Color.Red.ToArgb(), dst.GetPixel(3, 1).ToArgb());

			Bitmap column = new Bitmap(1, 2);
			column.SetPixel(0, 0, Color.Red);
			column.SetPixel(0, 1, Color.Blue);
			Bitmap flipped = new Bitmap(1, 2);
			using (Graphics g = Graphics.FromImage(flipped))
				new KsImage(column).Draw(g, 0, 0, ksFlipType.FlipX);
			Assert.Equal(Color.Blue.ToArgb(), flipped.GetPixel(0, 0).ToArgb());
			Assert.Equal(Color.Red.ToArgb(), flipped.GetPixel(0, 1).ToArgb());
		}

		[Fact]
		public void ContainerKeepsTheFirstImageOnADuplicateKey()
		{
			KsImageContainer container = new KsImageContainer();
			KsImage first = new KsImage(1, 1);
			Assert.True(container.Add("a", first));
			Assert.False(container.Add("a", new KsImage(1, 1)));
			Assert.Same(first, container.Find("a"));
			Assert.Null(container.Find("b"));
		}
	}

	public class KsUndoRedoManagerTests
	{
		class Counter : KsUndoRedoCommand
		{
			public static int Value;
			public override void Redo() { Value++; }
			public override void Undo() { Value--; }
		}

		[Fact]
		public void UndoAndRedoMoveTheNewestCommand()
		{
			Counter.Value = 0;
			KsUndoRedoManager manager = new KsUndoRedoManager();
			// DoAddCommand runs Redo at once, so two adds give 2. A new command after an undo
			// clears the redo history.
			manager.DoAddCommand(new Counter());
			manager.DoAddCommand(new Counter());
			Assert.Equal(2, Counter.Value);
			manager.Undo();
			manager.Undo();
			Assert.Equal(0, Counter.Value);
			Assert.False(manager.CanUndo());
			manager.Redo();
			Assert.Equal(1, Counter.Value);
			Assert.True(manager.CanRedo());
			manager.DoAddCommand(new Counter());
			Assert.False(manager.CanRedo());
		}

		[Fact]
		public void BufferSizeDropsTheOldestCommand()
		{
			Counter.Value = 0;
			KsUndoRedoManager manager = new KsUndoRedoManager();
			// With room for two commands, the third add drops the first, so only two undos are
			// possible: 3 falls to 1.
			manager.BufferSize = 2;
			for (int i = 0; i < 3; i++)
				manager.DoAddCommand(new Counter());
			while (manager.CanUndo())
				manager.Undo();
			Assert.Equal(1, Counter.Value);
		}
	}

	public class PropertyDisplayConverterTests
	{
		[TypeConverter(typeof(PropertyDisplayConverter))]
		public class Sample
		{
			[PropertyDisplayName("名前")]
			public string Name { get; set; }
			public int Plain { get; set; }
		}

		[Fact]
		public void DisplayNamesComeFromTheAttributeOrTheProperty()
		{
			// Name takes its label from PropertyDisplayName, while Plain has no attribute and
			// falls back to the property name.
			PropertyDescriptorCollection props = TypeDescriptor.GetConverter(typeof(Sample)).GetProperties(null, new Sample(), null);
			Assert.Equal("名前", props["Name"].DisplayName);
			Assert.Equal("Plain", props["Plain"].DisplayName);
		}
	}
}
