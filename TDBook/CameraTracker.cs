/*
 * Drives a WPF ProjectionCamera from mouse input on one FrameworkElement: left-drag orbits the
 * camera about the point it looks at, right-drag or the wheel zooms, and middle-drag pans.
 * Assigning EventSource wires up the mouse handlers. A mouse-down captures the mouse and records
 * the start point, each move while captured passes the delta since the last move to Rotate, Zoom
 * or Pan, and mouse-up releases capture. Those three share m_previousPosition2D and rebuild a view
 * matrix from the camera on each call, so they work in camera space and map results back to world
 * space.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Media3D;

namespace SoltaRia.GALRILOR.TDBook
{
	public class CameraTracker
	{
		public Point _m_previousPosition2D;

		private ProjectionCamera m_camera;

		private FrameworkElement m_eventSource;

		public Point m_previousPosition2D;

		public ProjectionCamera Camera
		{
			get
			{
				return m_camera;
			}
			set
			{
				m_camera = value;
			}
		}

		public FrameworkElement EventSource
		{
			get
			{
				return m_eventSource;
			}
			set
			{
				// Handlers are removed from the old element before switching, so re-assigning
				// never leaves them on two elements or attached twice.
				if (m_eventSource != null)
				{
					m_eventSource.MouseDown -= OnMouseDown;
					m_eventSource.MouseUp -= OnMouseUp;
					m_eventSource.MouseMove -= OnMouseMove;
					m_eventSource.MouseWheel -= m_eventSource_MouseWheel;
				}
				m_eventSource = value;
				if (m_eventSource != null)
				{
					m_eventSource.MouseDown += OnMouseDown;
					m_eventSource.MouseUp += OnMouseUp;
					m_eventSource.MouseMove += OnMouseMove;
					m_eventSource.MouseWheel += m_eventSource_MouseWheel;
				}
			}
		}

		private static double DegToRad(double deg)
		{
			return deg / 180.0 * 3.1415926535897931;
		}

		/// <summary>
		/// Builds a world-to-camera matrix in WPF's row-vector layout: x runs along right (up ×
		/// look), y along the recomputed up, z along look, and the last row moves the camera
		/// position to the origin.
		/// </summary>
		private static Matrix3D GetViewMatrix(ProjectionCamera camera)
		{
			Vector3D lookDirection = camera.LookDirection;
			Vector3D upDirection = camera.UpDirection;
			Vector3D position = new Vector3D(camera.Position.X, camera.Position.Y, camera.Position.Z);
			Vector3D look = lookDirection;
			look.Normalize();
			Vector3D right = Vector3D.CrossProduct(upDirection, look);
			right.Normalize();
			Vector3D up = Vector3D.CrossProduct(look, right);
			return new Matrix3D(right.X, up.X, look.X, 0.0, right.Y, up.Y, look.Y, 0.0, right.Z, up.Z, look.Z, 0.0, 0.0 - Vector3D.DotProduct(right, position), 0.0 - Vector3D.DotProduct(up, position), 0.0 - Vector3D.DotProduct(look, position), 1.0);
		}

		private void OnMouseDown(object sender, MouseButtonEventArgs e)
		{
			// The second press of a double-click does not start a drag, so capture and the start
			// point are taken only for other clicks.
			if (e.ClickCount != 2)
			{
				Mouse.Capture(m_eventSource, CaptureMode.Element);
				m_previousPosition2D = e.GetPosition(EventSource);
			}
			// If both buttons are down, the right button's zoom cursor takes precedence over the
			// middle button's move cursor.
			if (e.RightButton == MouseButtonState.Pressed)
			{
				using (Stream stream = Application.GetResourceStream(new System.Uri("Resources/Cursor/zoom_cursor.cur", System.UriKind.Relative)).Stream)
				{
					System.Windows.Input.Cursor cursor = new System.Windows.Input.Cursor(stream);
					SetCursor(cursor);
				}
			}
			else if (e.MiddleButton == MouseButtonState.Pressed)
			{
				using (Stream stream2 = Application.GetResourceStream(new System.Uri("Resources/Cursor/move_cursor.cur", System.UriKind.Relative)).Stream)
				{
					System.Windows.Input.Cursor cursor2 = new System.Windows.Input.Cursor(stream2);
					SetCursor(cursor2);
				}
			}
		}

		public void OnMouseMove(object sender, MouseEventArgs e)
		{
			// Only a drag that holds this element's capture moves the camera; left takes
			// precedence over right, and right over middle.
			if (Mouse.Captured == m_eventSource)
			{
				Point currentPosition2D = e.GetPosition(EventSource);
				if (e.LeftButton == MouseButtonState.Pressed)
				{
					Rotate(currentPosition2D);
				}
				else if (e.RightButton == MouseButtonState.Pressed)
				{
					Zoom(currentPosition2D);
				}
				else if (e.MiddleButton == MouseButtonState.Pressed)
				{
					Pan(currentPosition2D);
				}
				// Saved after every move so the next delta is measured from this move, not from
				// where the drag began.
				m_previousPosition2D = currentPosition2D;
			}
		}

		public void m_eventSource_MouseWheel(object sender, MouseWheelEventArgs e)
		{
			// Capture is taken only for the wheel step and released afterwards unless it was
			// already held, so a wheel turn during a drag keeps that drag's capture.
			bool hadCapture = Mouse.Captured == m_eventSource;
			Mouse.Capture(m_eventSource, CaptureMode.Element);
			if (Mouse.Captured != m_eventSource || m_camera == null)
			{
				if (!hadCapture && Mouse.Captured == m_eventSource)
				{
					Mouse.Capture(null);
				}
				return;
			}
			// Integer division first: one notch of Delta 120 gives -10, so factor = 1/(1+10/150) ≈
			// 0.9375 and the camera moves in; a notch of -120 gives 1+10/150 ≈ 1.067.
			double num = -e.Delta / 12;
			double factor = ((!(num > 0.0)) ? (1.0 / (1.0 - num / 150.0)) : (1.0 + num / 150.0));
			if (m_camera.LookDirection.Length > 0.0)
			{
				// Position + LookDirection stays fixed: the position moves by look·(1−f) and the
				// look shrinks to look·f, which sum to the old look.
				Vector3D lookDirection = m_camera.LookDirection * (1.0 - factor);
				Point3D position = m_camera.Position;
				m_camera.Position = position + lookDirection;
				m_camera.LookDirection *= factor;
			}
			if (!hadCapture && Mouse.Captured == m_eventSource)
			{
				Mouse.Capture(null);
			}
		}

		private void OnMouseUp(object sender, MouseEventArgs e)
		{
			if (Mouse.Captured == m_eventSource)
			{
				// CaptureMode.None releases the capture, which ends the drag for OnMouseMove.
				Mouse.Capture(m_eventSource, CaptureMode.None);
				SetCursor(Cursors.Arrow);
			}
		}

		private void Pan(Point currentPosition2D)
		{
			if (m_camera != null)
			{
				Vector vector = currentPosition2D - m_previousPosition2D;
				Matrix3D viewMatrix = GetViewMatrix(m_camera);
				Matrix3D inverseViewMatrix = viewMatrix;
				inverseViewMatrix.Invert();
				if (m_camera is OrthographicCamera)
				{
					OrthographicCamera orthographicCamera = m_camera as OrthographicCamera;
					// Screen pixels per world unit; for an 800×600 element with Width 10 this is
					// 600/10/2 = 30, so a 60-pixel drag shifts the camera 2 units.
					double pixelsPerUnit = Math.Min(m_eventSource.ActualWidth, m_eventSource.ActualHeight) / orthographicCamera.Width / 2.0;
					// The camera position in view space, which sits at the origin; the offset is
					// added there and mapped back to world space.
					Point3D point3D = viewMatrix.Transform(m_camera.Position);
					point3D.X += vector.X / pixelsPerUnit;
					point3D.Y += vector.Y / pixelsPerUnit;
					m_camera.Position = inverseViewMatrix.Transform(point3D);
				}
				else if (m_camera is PerspectiveCamera)
				{
					PerspectiveCamera perspectiveCamera = m_camera as PerspectiveCamera;
					// For a 90° field of view on a 600-pixel side this is 300; with a look length
					// of 10, a 30-pixel drag moves the camera 30/300·10 = 1 unit.
					double focalLength = Math.Min(m_eventSource.ActualWidth, m_eventSource.ActualHeight) / 2.0 / Math.Tan(DegToRad(perspectiveCamera.FieldOfView) / 2.0);
					double length = m_camera.LookDirection.Length;
					Vector3D vector3D = new Vector3D(vector.X / focalLength * length, vector.Y / focalLength * length, 0.0);
					// Transforming a Vector3D ignores the matrix translation, so only the
					// direction is turned from camera space into world space.
					vector3D = inverseViewMatrix.Transform(vector3D);
					m_camera.Position += vector3D;
				}
			}
		}

		private static double RadToDeg(double rad)
		{
			return rad / Math.PI * 180.0;
		}

		public void Rotate(Point currentPosition2D)
		{
			if (m_camera != null)
			{
				Vector vector = currentPosition2D - m_previousPosition2D;
				vector.X = 0.0 - vector.X;
				// The axis lies in the view plane at an angle from the drag direction; X is
				// negated first so the orbit turns with the drag.
				double num = Math.Atan2(vector.Y, vector.X);
				Matrix3D viewMatrix = GetViewMatrix(m_camera);
				Matrix3D inverseViewMatrix = viewMatrix;
				inverseViewMatrix.Invert();
				Point3D target = m_camera.Position + m_camera.LookDirection;
				Point3D axisEnd = viewMatrix.Transform(m_camera.Position + m_camera.LookDirection);
				axisEnd.X += 100.0 * Math.Sin(num);
				axisEnd.Y += 100.0 * Math.Cos(num);
				axisEnd = inverseViewMatrix.Transform(axisEnd);
				// The angle is drag length / 200 in radians, so a 200-pixel drag turns about
				// 57.3°.
				num = Math.Sqrt(vector.X * vector.X + vector.Y * vector.Y) / 200.0;
				Vector3D axis = axisEnd - target;
				Matrix3D matrix = default(Matrix3D);
				matrix.SetIdentity();
				// Rotating about the look target keeps that point fixed; turning position, look
				// and up by the same matrix keeps them consistent.
				matrix.RotateAt(new System.Windows.Media.Media3D.Quaternion(axis, num / Math.PI * 180.0), target);
				Point3D point3D3 = matrix.Transform(m_camera.Position);
				m_camera.Position = point3D3;
				m_camera.LookDirection = matrix.Transform(m_camera.LookDirection);
				m_camera.UpDirection = matrix.Transform(m_camera.UpDirection);
			}
		}

		private void SetCursor(string resourceName)
		{
			try
			{
				Stream manifestResourceStream = Assembly.GetEntryAssembly().GetManifestResourceStream("ModelViewerLoader." + resourceName);
				if (manifestResourceStream != null)
				{
					m_eventSource.Cursor = new System.Windows.Input.Cursor(manifestResourceStream);
				}
			}
			catch
			{
				SetCursor(Cursors.Arrow);
			}
		}

		private void SetCursor(System.Windows.Input.Cursor cursor)
		{
			m_eventSource.Cursor = cursor;
		}

		private void Zoom(Point currentPosition2D)
		{
			if (m_camera != null)
			{
				double num = currentPosition2D.Y - m_previousPosition2D.Y;
				// Drags up and down give reciprocal factors: 15 pixels down gives 1.1, and 15 up
				// gives 1/1.1, so returning to the start point restores the zoom.
				double factor = ((!(num > 0.0)) ? (1.0 / (1.0 - num / 150.0)) : (1.0 + num / 150.0));
				if (m_camera is OrthographicCamera)
				{
					OrthographicCamera orthographicCamera = m_camera as OrthographicCamera;
					// An orthographic camera zooms by scaling its visible width; moving it along
					// the look direction would not change the image size.
					orthographicCamera.Width *= factor;
				}
				else if (m_camera is PerspectiveCamera && m_camera.LookDirection.Length > 0.0)
				{
					Vector3D lookDirection = m_camera.LookDirection * (1.0 - factor);
					Point3D position = m_camera.Position;
					m_camera.Position = position + lookDirection;
					m_camera.LookDirection *= factor;
				}
			}
		}
	}
}
